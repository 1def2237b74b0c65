/*
 * Unlocks Steam achievements level_1 through level_100 based on the public level field. The
 * achievements live in m_Achievements, where each Achievement_t carries an enum ID whose ToString
 * name is also the Steam API name. Every frame, Update walks the array, skips entries already
 * flagged, and passes the entry whose number equals level to UnlockAchievement. That method flags
 * the entry locally and asks Steam to set and store it. OnEnable records the app ID and registers
 * OnAchievementStored, which logs Steam's stored notifications for this game. Update and OnEnable
 * both do nothing until SteamManager.Initialized is true.
 */
using UnityEngine;
using Steamworks;
using System.Diagnostics;

/// <summary>
/// Each instance keeps its own m_Achievements array and flags. Two enabled instances holding the
/// same level therefore each call Steam once for that entry.
/// </summary>
class SteamAchievements : MonoBehaviour {
    /// <summary>
    /// UnlockAchievement sends member names to Steam unchanged through ToString. Each name must
    /// match an achievement API name configured for the app, and renaming a member changes the name
    /// Steam receives. The underlying values run from 0 for level_1 to 99 for level_100. Update
    /// never compares these values with level; it matches level against literal numbers instead.
    /// </summary>
    private enum Achievement : int {
        /// <summary>
        /// level_1 has the value 0, but its case in Update tests level==1, so the enum value is one
        /// lower than the level number.
        /// </summary>
        level_1,
        level_2,
        level_3,
        level_4,
        level_5,
        level_6,
        level_7,
        level_8,
        level_9,
        level_10,
        level_11,
        level_12,
        level_13,
        level_14,
        level_15,
        level_16,
        level_17,
        level_18,
        level_19,
        level_20,
        level_21,
        level_22,
        level_23,
        level_24,
        level_25,
        level_26,
        level_27,
        level_28,
        level_29,
        level_30,
        level_31,
        level_32,
        level_33,
        level_34,
        level_35,
        level_36,
        level_37,
        level_38,
        level_39,
        level_40,
        level_41,
        level_42,
        level_43,
        level_44,
        level_45,
        level_46,
        level_47,
        level_48,
        level_49,
        level_50,
        level_51,
        level_52,
        level_53,
        level_54,
        level_55,
        level_56,
        level_57,
        level_58,
        level_59,
        level_60,
        level_61,
        level_62,
        level_63,
        level_64,
        level_65,
        level_66,
        level_67,
        level_68,
        level_69,
        level_70,
        level_71,
        level_72,
        level_73,
        level_74,
        level_75,
        level_76,
        level_77,
        level_78,
        level_79,
        level_80,
        level_81,
        level_82,
        level_83,
        level_84,
        level_85,
        level_86,
        level_87,
        level_88,
        level_89,
        level_90,
        level_91,
        level_92,
        level_93,
        level_94,
        level_95,
        level_96,
        level_97,
        level_98,
        level_99,
        /// <summary>
        /// This is the last member, with the value 99. A level above 100 has no matching entry and
        /// unlocks nothing.
        /// </summary>
        level_100,
    };

    /// <summary>
    /// A mutable record that pairs an enum ID with display text and a local unlocked flag. It is a
    /// class, so UnlockAchievement flips m_bAchieved on the same object the array holds, and later
    /// Update passes see the change. If it were a struct, the flag would be set on a copy.
    /// </summary>
    private class Achievement_t {
        /// <summary>
        /// Identity of the entry. Its name string is what Steam receives, and its value selects the
        /// case in the switch in Update.
        /// </summary>
        public Achievement m_eAchievementID;
        /// <summary>
        /// Display text; every entry in m_Achievements passes "Complete Level N".
        /// </summary>
        public string m_strName;
        public string m_strDescription;
        /// <summary>
        /// True only after UnlockAchievement has run for this entry during this instance's
        /// lifetime. It starts false on every new instance, and this class never reads the unlocked
        /// state back from Steam.
        /// </summary>
        public bool m_bAchieved;

        /// <summary>
        /// Creates an Achievement. You must also mirror the data provided here in https://partner.steamgames.com/apps/achievements/yourappid
        /// </summary>
        /// <param name="achievementID">The "API Name Progress Stat" used to uniquely identify the achievement.</param>
        /// <param name="name">The "Display Name" that will be shown to players in game and on the Steam Community.</param>
        /// <param name="desc">The "Description" that will be shown to players in game and on the Steam Community.</param>
        public Achievement_t(Achievement achievementID, string name, string desc) {
            // Stores the three arguments unchanged, with no checks, so null or empty strings are
            // accepted as given.
            m_eAchievementID = achievementID;
            m_strName = name;
            m_strDescription = desc;
            // Every entry starts locked locally. A new instance whose level matches will call
            // SetAchievement again even if Steam already holds that achievement.
            m_bAchieved = false;
        }
    }


    /// <summary>
    /// Set only in OnEnable, in the same step that registers OnAchievementStored, so it is filled
    /// before that handler can run.
    /// </summary>
    private CGameID m_GameID;

    /// <summary>
    /// Holds the object returned by Create so the registration stays referenced as long as this
    /// component does. It stays null if Steam was not ready at OnEnable. Each OnEnable with Steam
    /// ready replaces it with a new registration.
    /// </summary>
    protected Callback<UserAchievementStored_t> m_UserAchievementStored;

    /// <summary>
    /// The level number Update reads each frame. Only 1 through 100 match an entry, so 0, negative
    /// values and values above 100 unlock nothing. Only the value held during a frame counts: if
    /// level moves from 3 straight to 5 between frames, this code never unlocks level_4.
    /// </summary>
    public int level;

    /// <summary>
    /// One entry per enum member, in enum order from level_1 to level_100, each with the name
    /// "Complete Level N" and an empty description. Update selects each entry's case by its ID, not
    /// its array index, so the order only decides which entries are visited first. An enum member
    /// with no entry here can never be unlocked, and an ID listed twice would be sent to Steam
    /// twice, once per object.
    /// </summary>
    private Achievement_t[] m_Achievements = new Achievement_t[] {
            new Achievement_t(Achievement.level_1, "Complete Level 1", string.Empty),
            new Achievement_t(Achievement.level_2, "Complete Level 2", string.Empty),
            new Achievement_t(Achievement.level_3, "Complete Level 3", string.Empty),
            new Achievement_t(Achievement.level_4, "Complete Level 4", string.Empty),
            new Achievement_t(Achievement.level_5, "Complete Level 5", string.Empty),
            new Achievement_t(Achievement.level_6, "Complete Level 6", string.Empty),
            new Achievement_t(Achievement.level_7, "Complete Level 7", string.Empty),
            new Achievement_t(Achievement.level_8, "Complete Level 8", string.Empty),
            new Achievement_t(Achievement.level_9, "Complete Level 9", string.Empty),
            new Achievement_t(Achievement.level_10, "Complete Level 10", string.Empty),
            new Achievement_t(Achievement.level_11, "Complete Level 11", string.Empty),
            new Achievement_t(Achievement.level_12, "Complete Level 12", string.Empty),
            new Achievement_t(Achievement.level_13, "Complete Level 13", string.Empty),
            new Achievement_t(Achievement.level_14, "Complete Level 14", string.Empty),
            new Achievement_t(Achievement.level_15, "Complete Level 15", string.Empty),
            new Achievement_t(Achievement.level_16, "Complete Level 16", string.Empty),
            new Achievement_t(Achievement.level_17, "Complete Level 17", string.Empty),
            new Achievement_t(Achievement.level_18, "Complete Level 18", string.Empty),
            new Achievement_t(Achievement.level_19, "Complete Level 19", string.Empty),
            new Achievement_t(Achievement.level_20, "Complete Level 20", string.Empty),
            new Achievement_t(Achievement.level_21, "Complete Level 21", string.Empty),
            new Achievement_t(Achievement.level_22, "Complete Level 22", string.Empty),
            new Achievement_t(Achievement.level_23, "Complete Level 23", string.Empty),
            new Achievement_t(Achievement.level_24, "Complete Level 24", string.Empty),
            new Achievement_t(Achievement.level_25, "Complete Level 25", string.Empty),
            new Achievement_t(Achievement.level_26, "Complete Level 26", string.Empty),
            new Achievement_t(Achievement.level_27, "Complete Level 27", string.Empty),
            new Achievement_t(Achievement.level_28, "Complete Level 28", string.Empty),
            new Achievement_t(Achievement.level_29, "Complete Level 29", string.Empty),
            new Achievement_t(Achievement.level_30, "Complete Level 30", string.Empty),
            new Achievement_t(Achievement.level_31, "Complete Level 31", string.Empty),
            new Achievement_t(Achievement.level_32, "Complete Level 32", string.Empty),
            new Achievement_t(Achievement.level_33, "Complete Level 33", string.Empty),
            new Achievement_t(Achievement.level_34, "Complete Level 34", string.Empty),
            new Achievement_t(Achievement.level_35, "Complete Level 35", string.Empty),
            new Achievement_t(Achievement.level_36, "Complete Level 36", string.Empty),
            new Achievement_t(Achievement.level_37, "Complete Level 37", string.Empty),
            new Achievement_t(Achievement.level_38, "Complete Level 38", string.Empty),
            new Achievement_t(Achievement.level_39, "Complete Level 39", string.Empty),
            new Achievement_t(Achievement.level_40, "Complete Level 40", string.Empty),
            new Achievement_t(Achievement.level_41, "Complete Level 41", string.Empty),
            new Achievement_t(Achievement.level_42, "Complete Level 42", string.Empty),
            new Achievement_t(Achievement.level_43, "Complete Level 43", string.Empty),
            new Achievement_t(Achievement.level_44, "Complete Level 44", string.Empty),
            new Achievement_t(Achievement.level_45, "Complete Level 45", string.Empty),
            new Achievement_t(Achievement.level_46, "Complete Level 46", string.Empty),
            new Achievement_t(Achievement.level_47, "Complete Level 47", string.Empty),
            new Achievement_t(Achievement.level_48, "Complete Level 48", string.Empty),
            new Achievement_t(Achievement.level_49, "Complete Level 49", string.Empty),
            new Achievement_t(Achievement.level_50, "Complete Level 50", string.Empty),
            new Achievement_t(Achievement.level_51, "Complete Level 51", string.Empty),
            new Achievement_t(Achievement.level_52, "Complete Level 52", string.Empty),
            new Achievement_t(Achievement.level_53, "Complete Level 53", string.Empty),
            new Achievement_t(Achievement.level_54, "Complete Level 54", string.Empty),
            new Achievement_t(Achievement.level_55, "Complete Level 55", string.Empty),
            new Achievement_t(Achievement.level_56, "Complete Level 56", string.Empty),
            new Achievement_t(Achievement.level_57, "Complete Level 57", string.Empty),
            new Achievement_t(Achievement.level_58, "Complete Level 58", string.Empty),
            new Achievement_t(Achievement.level_59, "Complete Level 59", string.Empty),
            new Achievement_t(Achievement.level_60, "Complete Level 60", string.Empty),
            new Achievement_t(Achievement.level_61, "Complete Level 61", string.Empty),
            new Achievement_t(Achievement.level_62, "Complete Level 62", string.Empty),
            new Achievement_t(Achievement.level_63, "Complete Level 63", string.Empty),
            new Achievement_t(Achievement.level_64, "Complete Level 64", string.Empty),
            new Achievement_t(Achievement.level_65, "Complete Level 65", string.Empty),
            new Achievement_t(Achievement.level_66, "Complete Level 66", string.Empty),
            new Achievement_t(Achievement.level_67, "Complete Level 67", string.Empty),
            new Achievement_t(Achievement.level_68, "Complete Level 68", string.Empty),
            new Achievement_t(Achievement.level_69, "Complete Level 69", string.Empty),
            new Achievement_t(Achievement.level_70, "Complete Level 70", string.Empty),
            new Achievement_t(Achievement.level_71, "Complete Level 71", string.Empty),
            new Achievement_t(Achievement.level_72, "Complete Level 72", string.Empty),
            new Achievement_t(Achievement.level_73, "Complete Level 73", string.Empty),
            new Achievement_t(Achievement.level_74, "Complete Level 74", string.Empty),
            new Achievement_t(Achievement.level_75, "Complete Level 75", string.Empty),
            new Achievement_t(Achievement.level_76, "Complete Level 76", string.Empty),
            new Achievement_t(Achievement.level_77, "Complete Level 77", string.Empty),
            new Achievement_t(Achievement.level_78, "Complete Level 78", string.Empty),
            new Achievement_t(Achievement.level_79, "Complete Level 79", string.Empty),
            new Achievement_t(Achievement.level_80, "Complete Level 80", string.Empty),
            new Achievement_t(Achievement.level_81, "Complete Level 81", string.Empty),
            new Achievement_t(Achievement.level_82, "Complete Level 82", string.Empty),
            new Achievement_t(Achievement.level_83, "Complete Level 83", string.Empty),
            new Achievement_t(Achievement.level_84, "Complete Level 84", string.Empty),
            new Achievement_t(Achievement.level_85, "Complete Level 85", string.Empty),
            new Achievement_t(Achievement.level_86, "Complete Level 86", string.Empty),
            new Achievement_t(Achievement.level_87, "Complete Level 87", string.Empty),
            new Achievement_t(Achievement.level_88, "Complete Level 88", string.Empty),
            new Achievement_t(Achievement.level_89, "Complete Level 89", string.Empty),
            new Achievement_t(Achievement.level_90, "Complete Level 90", string.Empty),
            new Achievement_t(Achievement.level_91, "Complete Level 91", string.Empty),
            new Achievement_t(Achievement.level_92, "Complete Level 92", string.Empty),
            new Achievement_t(Achievement.level_93, "Complete Level 93", string.Empty),
            new Achievement_t(Achievement.level_94, "Complete Level 94", string.Empty),
            new Achievement_t(Achievement.level_95, "Complete Level 95", string.Empty),
            new Achievement_t(Achievement.level_96, "Complete Level 96", string.Empty),
            new Achievement_t(Achievement.level_97, "Complete Level 97", string.Empty),
            new Achievement_t(Achievement.level_98, "Complete Level 98", string.Empty),
            new Achievement_t(Achievement.level_99, "Complete Level 99", string.Empty),
            new Achievement_t(Achievement.level_100, "Complete Level 100", string.Empty),
        };
    /// <summary>
    /// Runs each time the component is enabled. SteamManager must already be initialized at this
    /// point for the stored callback to be registered and its notifications logged. Update checks
    /// readiness again on its own every frame, so unlocking does not depend on this method.
    /// </summary>
    void OnEnable() {
        // Without Steam, returns early and leaves m_GameID and m_UserAchievementStored untouched.
        if (!SteamManager.Initialized)
            return;

        // Wraps this app's ID in a CGameID. OnAchievementStored casts it to ulong and compares it
        // with the game ID each notification carries.
        m_GameID = new CGameID(SteamUtils.GetAppID());

        // Registered after m_GameID is set, so the handler never compares against an unset ID.
        m_UserAchievementStored = Callback<UserAchievementStored_t>.Create(OnAchievementStored);
    }
    /// <summary>
    /// Only logs; it changes no flags, so the local m_bAchieved state does not depend on these
    /// notifications arriving. A matching notification is logged either as a full unlock or as a
    /// progress update.
    /// </summary>
    private void OnAchievementStored(UserAchievementStored_t pCallback) {
        // We may get callbacks for other games' stats arriving, ignore them
        if ((ulong)m_GameID == pCallback.m_nGameID) {
            // A maximum progress of zero marks a full unlock. Any other maximum is a progress
            // notification and is logged with its current and maximum values.
            if (pCallback.m_nMaxProgress == 0) {
                // Written as UnityEngine.Debug because the System.Diagnostics using also brings a
                // Debug class into scope, which would make the bare name ambiguous.
                UnityEngine.Debug.Log("Achievement '" + pCallback.m_rgchAchievementName + "' unlocked!");
            } else {
                // With a current progress of 3 and a maximum of 10, this logs: Achievement
                // '<name>' progress callback, (3,10).
                UnityEngine.Debug.Log("Achievement '" + pCallback.m_rgchAchievementName + "' progress callback, (" + pCallback.m_nCurProgress + "," + pCallback.m_nMaxProgress + ")");
            }
        }
    }
    /// <summary>
    /// Marks the entry achieved locally, sets the achievement in Steam under its enum name (for
    /// example level_7 becomes "level_7"), then asks Steam to store stats. The return values of
    /// both Steam calls are ignored. The flag is already true by then whatever Steam returns, so
    /// Update never calls this again for the same entry.
    /// </summary>
    private void UnlockAchievement(Achievement_t achievement) {
        // Set first, so the continue in Update skips this entry on every later frame.
        achievement.m_bAchieved = true;

        // mark it down
        SteamUserStats.SetAchievement(achievement.m_eAchievementID.ToString());
        // SetAchievement changes only the local Steam state; StoreStats is the step that sends it
        // on. Its outcome comes back later as notifications such as the one OnAchievementStored
        // handles.
        SteamUserStats.StoreStats();
    }

    /// <summary>
    /// Scans all 100 entries every frame. For each unflagged entry, the switch picks the case for
    /// its ID, and that case unlocks the entry only when level equals its number. Each case tests a
    /// different number, so at most one entry is unlocked per frame. For example, with level at 7,
    /// the first ready frame passes level_7 to UnlockAchievement. After that the entry is skipped
    /// and the other 99 cases test false, so nothing more happens until level changes.
    /// </summary>
    void Update() {
        // Checked every frame rather than once, so unlocking starts on the first frame Steam is
        // ready, even if it was not ready at OnEnable.
        if (!SteamManager.Initialized)
            return;


        // foreach yields the same Achievement_t objects the array holds, so flags set inside
        // UnlockAchievement persist.
        foreach (Achievement_t currentStat in m_Achievements)
        {
            // Skips entries already unlocked by this instance, so SetAchievement and StoreStats
            // run at most once per entry per instance.
            if (currentStat.m_bAchieved) {
                continue;
            }
            // There is no default case, so an ID without a case here is never unlocked. Each case
            // compares level with the literal number in its name, not with the enum value, which
            // is one lower.
            switch (currentStat.m_eAchievementID) {
                case Achievement.level_1:
                    // Although level_1's enum value is 0, it unlocks at level==1; setting level to
                    // 0 matches no case.
                    if (level==1) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_2:
                    if (level==2) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_3:
                    if (level==3) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_4:
                    if (level==4) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_5:
                    if (level==5) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_6:
                    if (level==6) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_7:
                    if (level==7) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_8:
                    if (level==8) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_9:
                    if (level==9) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_10:
                    // The test is exact integer equality: level 10 passes only here, while the
                    // neighboring cases compare against 1, 11 and so on.
                    if (level==10) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_11:
                    if (level==11) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_12:
                    if (level==12) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_13:
                    if (level==13) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_14:
                    if (level==14) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_15:
                    if (level==15) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_16:
                    if (level==16) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_17:
                    if (level==17) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_18:
                    if (level==18) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_19:
                    if (level==19) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_20:
                    if (level==20) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_21:
                    if (level==21) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_22:
                    if (level==22) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_23:
                    if (level==23) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_24:
                    if (level==24) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_25:
                    if (level==25) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_26:
                    if (level==26) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_27:
                    if (level==27) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_28:
                    if (level==28) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_29:
                    if (level==29) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_30:
                    if (level==30) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_31:
                    if (level==31) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_32:
                    if (level==32) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_33:
                    if (level==33) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_34:
                    if (level==34) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_35:
                    if (level==35) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_36:
                    if (level==36) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_37:
                    if (level==37) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_38:
                    if (level==38) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_39:
                    if (level==39) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_40:
                    if (level==40) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_41:
                    if (level==41) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_42:
                    if (level==42) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_43:
                    if (level==43) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_44:
                    if (level==44) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_45:
                    if (level==45) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_46:
                    if (level==46) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_47:
                    if (level==47) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_48:
                    if (level==48) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_49:
                    if (level==49) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                // With level at 50, this case passes only once iteration reaches the fiftieth
                // entry. The 49 unflagged entries before it each enter their own case and test
                // false first.
                case Achievement.level_50:
                    if (level==50) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_51:
                    if (level==51) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_52:
                    if (level==52) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_53:
                    if (level==53) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_54:
                    if (level==54) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_55:
                    if (level==55) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_56:
                    if (level==56) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_57:
                    if (level==57) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_58:
                    if (level==58) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_59:
                    if (level==59) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_60:
                    if (level==60) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_61:
                    if (level==61) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_62:
                    if (level==62) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_63:
                    if (level==63) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_64:
                    if (level==64) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_65:
                    if (level==65) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_66:
                    if (level==66) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_67:
                    if (level==67) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_68:
                    if (level==68) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_69:
                    if (level==69) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_70:
                    if (level==70) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_71:
                    if (level==71) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_72:
                    if (level==72) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_73:
                    if (level==73) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_74:
                    if (level==74) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_75:
                    if (level==75) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_76:
                    if (level==76) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_77:
                    if (level==77) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_78:
                    if (level==78) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_79:
                    if (level==79) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_80:
                    if (level==80) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_81:
                    if (level==81) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_82:
                    if (level==82) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_83:
                    if (level==83) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_84:
                    if (level==84) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_85:
                    if (level==85) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_86:
                    if (level==86) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_87:
                    if (level==87) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_88:
                    if (level==88) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_89:
                    if (level==89) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_90:
                    if (level==90) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_91:
                    if (level==91) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_92:
                    if (level==92) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_93:
                    if (level==93) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_94:
                    if (level==94) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_95:
                    if (level==95) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_96:
                    if (level==96) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_97:
                    if (level==97) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_98:
                    if (level==98) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                case Achievement.level_99:
                    if (level==99) {
                        UnlockAchievement(currentStat);
                    }
                    break;
                // Highest case: level_100 has the value 99 and unlocks at level==100. With level
                // at 101 or more, every case fails and the loop makes no Steam call.
                case Achievement.level_100:
                    if (level==100) {
                        UnlockAchievement(currentStat);
                    }
                    break;
            }
        }
    }

	/// <summary>
	/// Runs when the application is quitting. In a built player it kills its own process; inside
	/// the editor it does nothing, because that process is the editor itself.
	/// </summary>
	void OnApplicationQuit(){
		if (UnityEngine.Application.isEditor == false) {
			// Process comes from the System.Diagnostics using. Kill ends the process immediately,
			// so no further code in this process runs after it.
			Process.GetCurrentProcess().Kill();
		}
	}
}
