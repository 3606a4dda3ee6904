// Stand-in for Steamworks.NET (namespace Steamworks): there is no Steam client. The user's stats (the game keeps only
// achievements) are held in memory, so an achievement that the game unlocks can be read back; the calls that Steam answers
// asynchronously queue their callback structs, which SteamAPI.RunCallbacks hands to every Callback<T> registered
// for them (the game's SteamManager calls it each frame). The Steam Deck check answers no. Nothing here checks
// or grants app ownership.
using System;
using System.Collections.Generic;

namespace Steamworks
{
    public enum EResult
    {
        k_EResultOK = 1,
        k_EResultInvalidParam = 8,
    }

    public enum EFloatingGamepadTextInputMode
    {
        k_EFloatingGamepadTextInputModeModeSingleLine = 0,
    }

    public struct AppId_t
    {
        public uint m_AppId;
        public AppId_t(uint value) { m_AppId = value; }
    }

    public struct CGameID
    {
        public ulong m_GameID;
        public CGameID(AppId_t appId) { m_GameID = appId.m_AppId & 0xFFFFFFul; }
        public static explicit operator ulong(CGameID that) => that.m_GameID;
    }

    public struct UserStatsReceived_t
    {
        public ulong m_nGameID;
        public EResult m_eResult;
    }

    public struct UserStatsStored_t
    {
        public ulong m_nGameID;
        public EResult m_eResult;
    }

    public struct UserAchievementStored_t
    {
        public ulong m_nGameID;
        public string m_rgchAchievementName;
        public uint m_nCurProgress;
        public uint m_nMaxProgress;
    }

    /// <summary>A handler registered for the callbacks of type T, as Steamworks.NET's Callback&lt;T&gt;.</summary>
    interface ICallbackHandler { void Dispatch(object param); }

    public sealed class Callback<T> : ICallbackHandler where T : struct
    {
        public delegate void DispatchDelegate(T param);
        readonly DispatchDelegate func;

        public static Callback<T> Create(DispatchDelegate func) => new Callback<T>(func);
        public Callback(DispatchDelegate func)
        {
            this.func = func ?? throw new Exception("Callback function must not be null.");
            CallbackDispatcher.Register(typeof(T), this);
        }
        void ICallbackHandler.Dispatch(object param) { func((T)param); }
    }

    static class CallbackDispatcher
    {
        static readonly Dictionary<Type, List<ICallbackHandler>> registered = new Dictionary<Type, List<ICallbackHandler>>();
        static readonly Queue<object> pending = new Queue<object>();

        public static void Register(Type t, ICallbackHandler cb)
        {
            if (!registered.TryGetValue(t, out var list)) registered[t] = list = new List<ICallbackHandler>();
            list.Add(cb);
        }
        public static void Post(object callback) => pending.Enqueue(callback);

        public static void RunCallbacks()
        {
            int n = pending.Count;
            for (int i = 0; i < n; i++)
            {
                var cb = pending.Dequeue();
                if (!registered.TryGetValue(cb.GetType(), out var list)) continue;
                foreach (var handler in list.ToArray()) handler.Dispatch(cb);
            }
        }

        public static void Clear() { pending.Clear(); }
        public static void Reset() { pending.Clear(); registered.Clear(); }
    }

    public static class SteamAPI
    {
        static bool initialized;

        /// <summary>Starts the in-memory Steam API (there is no client to connect to); true once it is ready.</summary>
        public static bool Init()
        {
            initialized = true;
            return true;
        }
        public static void Shutdown()
        {
            initialized = false;
            CallbackDispatcher.Clear();
        }
        /// <summary>Hands the queued callbacks to their registered handlers.</summary>
        public static void RunCallbacks()
        {
            if (initialized) CallbackDispatcher.RunCallbacks();
        }
        internal static bool Initialized => initialized;
        /// <summary>A fresh client for a new run in the same process: no handlers, callbacks or achievements held.</summary>
        public static void Reset()
        {
            initialized = false;
            CallbackDispatcher.Reset();
            SteamUserStats.Reset();
        }
    }

    public static class SteamUtils
    {
        /// <summary>The app id the stand-in reports; there is no steam_appid here, so 0.</summary>
        public static AppId_t GetAppID() => new AppId_t(0);
        /// <summary>No Steam Deck here.</summary>
        public static bool IsSteamRunningOnSteamDeck() => false;
        /// <summary>The floating keyboard is the Steam client's; without one it is not shown.</summary>
        public static bool ShowFloatingGamepadTextInput(EFloatingGamepadTextInputMode eKeyboardMode, int nTextFieldXPosition, int nTextFieldYPosition, int nTextFieldWidth, int nTextFieldHeight) => false;
    }

    /// <summary>The user's stats and achievements, in memory.</summary>
    public static class SteamUserStats
    {
        static readonly Dictionary<string, bool> achievements = new Dictionary<string, bool>();
        static readonly List<string> unstoredAchievements = new List<string>();

        static ulong GameID => (ulong)new CGameID(SteamUtils.GetAppID());
        internal static void Reset() { achievements.Clear(); unstoredAchievements.Clear(); }

        /// <summary>Asks for the user's stats; the answer arrives as UserStatsReceived_t.</summary>
        public static bool RequestCurrentStats()
        {
            if (!SteamAPI.Initialized) return false;
            CallbackDispatcher.Post(new UserStatsReceived_t { m_nGameID = GameID, m_eResult = EResult.k_EResultOK });
            return true;
        }

        public static bool GetAchievement(string pchName, out bool pbAchieved)
        {
            pbAchieved = false;
            if (!SteamAPI.Initialized || string.IsNullOrEmpty(pchName)) return false;
            achievements.TryGetValue(pchName, out pbAchieved);
            return true;
        }

        public static bool SetAchievement(string pchName)
        {
            if (!SteamAPI.Initialized || string.IsNullOrEmpty(pchName)) return false;
            if (!achievements.TryGetValue(pchName, out var had) || !had) unstoredAchievements.Add(pchName);
            achievements[pchName] = true;
            return true;
        }

        /// <summary>The display strings come from the Steamworks partner site; none are known here.</summary>
        public static string GetAchievementDisplayAttribute(string pchName, string pchKey) => "";

        /// <summary>Stores the stats; the answer arrives as UserStatsStored_t, with a UserAchievementStored_t for each newly unlocked achievement.</summary>
        public static bool StoreStats()
        {
            if (!SteamAPI.Initialized) return false;
            CallbackDispatcher.Post(new UserStatsStored_t { m_nGameID = GameID, m_eResult = EResult.k_EResultOK });
            foreach (var name in unstoredAchievements)
                CallbackDispatcher.Post(new UserAchievementStored_t { m_nGameID = GameID, m_rgchAchievementName = name });
            unstoredAchievements.Clear();
            return true;
        }
    }

    /// <summary>Steam Cloud batches: the files are written locally either way.</summary>
    public static class SteamRemoteStorage
    {
        static bool inBatch;
        public static bool BeginFileWriteBatch()
        {
            if (inBatch) return false;
            inBatch = true;
            return true;
        }
        public static bool EndFileWriteBatch()
        {
            if (!inBatch) return false;
            inBatch = false;
            return true;
        }
    }
}
