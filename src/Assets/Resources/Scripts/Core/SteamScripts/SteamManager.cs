using UnityEngine;
using Steamworks;

//
// The SteamManager is designed to work with Steamworks.NET: it initializes the Steam API once, keeps it for the
// whole session (DontDestroyOnLoad), runs its callbacks every frame and shuts it down when it is destroyed.
// Use SteamManager.Initialized (or inv.SteamManagerRef.m_bInitialized) before calling into Steamworks.
//
[DisallowMultipleComponent]
public class SteamManager : MonoBehaviour {
	protected static SteamManager s_instance;

	public bool m_bInitialized;

	public static bool Initialized {
		get {
			return s_instance != null && s_instance.m_bInitialized;
		}
	}

	protected virtual void Awake() {
		// Only one instance of SteamManager at a time!
		if (s_instance != null) {
			Destroy(gameObject);
			return;
		}
		s_instance = this;

		// We want our SteamManager Instance to persist across scenes.
		DontDestroyOnLoad(gameObject);

		m_bInitialized = SteamAPI.Init();
		if (!m_bInitialized) {
			Debug.LogError("[Steamworks.NET] SteamAPI_Init() failed.", this);
			return;
		}
	}

	// This should only ever get called on first load and after an Assembly reload.
	protected virtual void OnEnable() {
		if (s_instance == null) {
			s_instance = this;
		}
	}

	// OnApplicationQuit gets called too early to shutdown the SteamAPI.
	// Because the SteamManager should be persistent and never disabled or destroyed we can shutdown the SteamAPI here.
	protected virtual void OnDestroy() {
		if (s_instance != this) {
			return;
		}

		s_instance = null;

		if (!m_bInitialized) {
			return;
		}

		SteamAPI.Shutdown();
	}

	protected virtual void Update() {
		if (!m_bInitialized) {
			return;
		}

		// Run Steam client callbacks
		SteamAPI.RunCallbacks();
	}
}
