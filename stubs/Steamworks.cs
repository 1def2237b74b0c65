// A plain stand-in for the Steam client, which these machines lack, under the Steamworks.NET names
// that the game calls. It is not Steam: it plays one app, keeps the achievements set in its own
// memory, and answers a store with one stored-achievement callback for each, carrying what the
// game sent.
using System;
using System.Collections.Generic;

namespace Steamworks {
    public struct AppId_t {
        public uint m_AppId;

        public AppId_t(uint value) {
            m_AppId = value;
        }
    }

    public struct CGameID {
        private readonly ulong m_GameID;

        /// <summary>For an app, the game id is the app id.</summary>
        public CGameID(AppId_t appId) {
            m_GameID = appId.m_AppId;
        }

        public static explicit operator ulong(CGameID gameID) {
            return gameID.m_GameID;
        }
    }

    public struct UserAchievementStored_t {
        public ulong m_nGameID;
        public string m_rgchAchievementName;
        public uint m_nCurProgress;
        public uint m_nMaxProgress;
    }

    public sealed class Callback<T> {
        public delegate void DispatchDelegate(T param);

        /// <summary>The handler gets each callback of type T that RunCallbacks delivers.</summary>
        public static Callback<T> Create(DispatchDelegate func) {
            SteamAPI.Register(callback => {
                if (callback is T param)
                    func(param);
            });
            return new Callback<T>();
        }
    }

    public static class SteamAPI {
        private static bool running;
        private static readonly List<Action<object>> handlers = new List<Action<object>>();
        private static readonly Queue<object> pending = new Queue<object>();

        /// <summary>Steam is running and playing this stand-in's one app.</summary>
        public static bool Init() {
            running = true;
            return true;
        }

        /// <summary>Delivers the queued callbacks to the handlers registered for them.</summary>
        public static void RunCallbacks() {
            while (pending.Count > 0) {
                object callback = pending.Dequeue();
                foreach (Action<object> handler in handlers.ToArray())
                    handler(callback);
            }
        }

        /// <summary>Ends the session: queued callbacks, handlers and unstored achievements are dropped.</summary>
        public static void Shutdown() {
            running = false;
            handlers.Clear();
            pending.Clear();
            SteamUserStats.Clear();
        }

        internal static void Register(Action<object> handler) {
            handlers.Add(handler);
        }

        internal static void Queue(object callback) {
            pending.Enqueue(callback);
        }

        /// <summary>As in Steamworks.NET, a call to Steam before Init throws.</summary>
        internal static void CheckRunning() {
            if (!running)
                throw new InvalidOperationException("Steamworks is not initialized.");
        }
    }

    public static class SteamUtils {
        private const uint AppId = 1000;

        public static AppId_t GetAppID() {
            SteamAPI.CheckRunning();
            return new AppId_t(AppId);
        }
    }

    public static class SteamUserStats {
        private static readonly List<string> setSinceStore = new List<string>();

        /// <summary>Marks the achievement set; StoreStats sends it on.</summary>
        public static bool SetAchievement(string pchName) {
            SteamAPI.CheckRunning();
            if (!setSinceStore.Contains(pchName))
                setSinceStore.Add(pchName);
            return true;
        }

        /// <summary>Queues one stored-achievement callback for each achievement set since the last store.</summary>
        public static bool StoreStats() {
            SteamAPI.CheckRunning();
            ulong gameID = (ulong)new CGameID(SteamUtils.GetAppID());
            foreach (string name in setSinceStore) {
                SteamAPI.Queue(new UserAchievementStored_t {
                    m_nGameID = gameID,
                    m_rgchAchievementName = name,
                    m_nCurProgress = 0,
                    m_nMaxProgress = 0,
                });
            }
            setSinceStore.Clear();
            return true;
        }

        internal static void Clear() {
            setSinceStore.Clear();
        }
    }
}
