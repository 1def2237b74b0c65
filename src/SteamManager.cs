using UnityEngine;
using Steamworks;

/// <summary>
/// Starts Steam when it wakes, pumps Steam's callbacks every frame and shuts Steam down with the
/// game. It must be added before the scripts that read Initialized in their own OnEnable.
/// </summary>
public class SteamManager : MonoBehaviour {
    public static bool Initialized { get; private set; }

    void Awake() {
        Initialized = SteamAPI.Init();
    }

    void Update() {
        // Callbacks such as UserAchievementStored_t reach their handlers only from here.
        if (Initialized)
            SteamAPI.RunCallbacks();
    }

    void OnDestroy() {
        if (!Initialized)
            return;

        SteamAPI.Shutdown();
        Initialized = false;
    }
}
