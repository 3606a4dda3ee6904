//MAKING THE PLAYER LOOK WAYYY SIMPLIFIED
using UnityEngine;

public class PlayerConstruction : MonoBehaviour {
	Texture2D[] constructionTextureArray;
	public Texture2D[] storageTextureArray;
	public Color[] colorArray;
	/// <summary>
	/// Paths are looked up as "RawPlayerParts/" plus a part name, for example
	/// "RawPlayerParts/Head".
	/// </summary>
	private string filePath = "RawPlayerParts/";
	private string[] texturePaths;

	void Start() {
		constructionTextureArray = new Texture2D[7];

		// The table is sparse, so unassigned entries stay null. Its ranges are: 0–6 base parts, 10
		// walking legs, 100–113 hats, 130 pickaxe, 150–151 eyes and 200–201 bodies.
		texturePaths = new string[300];
		texturePaths[0] = filePath + "Head";

		texturePaths[1] = filePath + "Legs";
		texturePaths[2] = filePath + "Body";
		texturePaths[3] = filePath + "Arm";
		texturePaths[4] = filePath + "Eyes";
		texturePaths[5] = filePath + "Hat";
		texturePaths[6] = filePath + "EyesColor";

		texturePaths[10] = filePath + "Legs_Walk1";

		texturePaths[100] = filePath + "Hat";
		texturePaths[101] = filePath + "Hat2";
		texturePaths[102] = filePath + "Hat3";
		texturePaths[103] = filePath + "Hat4";
		texturePaths[104] = filePath + "Hat5";
		texturePaths[105] = filePath + "Hat6";
		texturePaths[106] = filePath + "Hat7";
		texturePaths[107] = filePath + "Hat8";
		texturePaths[108] = filePath + "Hat9";
		texturePaths[109] = filePath + "Hat10";
		texturePaths[109] = filePath + "Hat11";
		texturePaths[110] = filePath + "Hat12";
		texturePaths[111] = filePath + "Hat13";
		texturePaths[112] = filePath + "Hat14";
		texturePaths[113] = filePath + "Hat15";

		texturePaths[150] = filePath + "Eyes";
		texturePaths[151] = filePath + "Eyes2";

		texturePaths[130] = filePath + "HoldingPickaxe";

		texturePaths[200] = filePath + "Body";
		texturePaths[201] = filePath + "Body2";

		// The order matters. Paths must exist before loadAllTextures reads them, and createWalk
		// runs last, so the construction array ends up in the walking pose.
		loadAllTextures();

		createAllDefault();
		createWalk();
	}

	void loadAllTextures() {
		// Both arrays are reallocated on every call, so a reload replaces all earlier textures and
		// colours. Storage slots other than 0–6 and 10 stay null.
		storageTextureArray = new Texture2D[20];
		colorArray = new Color[20];

		storageTextureArray[0] = Spawn.Load(texturePaths[0]) as Texture2D;

		storageTextureArray[1] = Spawn.Load(texturePaths[1]) as Texture2D;
		// The integer Random.Range excludes its upper bound, so this picks index 200 or 201 (Body
		// or Body2). The eyes line below picks 150 or 151 the same way.
		storageTextureArray[2] = Spawn.Load(texturePaths[Random.Range(200, 202)]) as Texture2D;
		storageTextureArray[3] = Spawn.Load(texturePaths[3]) as Texture2D;
		storageTextureArray[4] = Spawn.Load(texturePaths[Random.Range(150, 152)]) as Texture2D;
		// The hat is fixed at index 111, which is Hat13, rather than picked at random.
		storageTextureArray[5] = Spawn.Load(texturePaths[111]) as Texture2D;
		storageTextureArray[6] = Spawn.Load(texturePaths[6]) as Texture2D;

		storageTextureArray[10] = Spawn.Load(texturePaths[10]) as Texture2D;


		// Every colour starts as opaque white. Indices 1, 2 and 5 then get random opaque RGB
		// values, index 3 copies index 2, and index 6 gets one of four eye colours.
		for (int i = 0; i < colorArray.Length; i++) {
			colorArray[i].r = 1;
			colorArray[i].g = 1;
			colorArray[i].b = 1;
			colorArray[i].a = 1;
			if (i == 1) {
				colorArray[i].r = Random.Range(0f, 1f);
				colorArray[i].g = Random.Range(0f, 1f);
				colorArray[i].b = Random.Range(0f, 1f);
				colorArray[i].a = 1;
			}
			if (i == 2) {
				colorArray[i].r = Random.Range(0f, 1f);
				colorArray[i].g = Random.Range(0f, 1f);
				colorArray[i].b = Random.Range(0f, 1f);
				colorArray[i].a = 1;
			}
			if (i == 3) {
				// This copies the colour chosen for index 2 in an earlier iteration, so slots 2
				// and 3 share one tint.
				colorArray[i] = colorArray[2];
			}
			if (i == 5) {
				colorArray[i].r = Random.Range(0f, 1f);
				colorArray[i].g = Random.Range(0f, 1f);
				colorArray[i].b = Random.Range(0f, 1f);
				colorArray[i].a = 1;
			}
			if (i == 6) {
				// The integer range 0–3 gives four equally likely cases.
				int val = Random.Range(0, 4);
				if (val == 0) {//blue eyes
					colorArray[i].r = 0;
					colorArray[i].g = 0;
					colorArray[i].b = Random.Range(.7f, 1f);
				}
				if (val == 1) {//brown eyes
					colorArray[i].r = 69f / 255f;
					colorArray[i].g = 24f / 255f;
					colorArray[i].b = 0;
				}
				if (val == 2) {//purply eyes
					colorArray[i].r = (float)51 / 255;
					colorArray[i].g = 0;
					colorArray[i].b = (float)102 / 255;
				}
				if (val == 3) {//green eyes
					colorArray[i].r = 0;
					colorArray[i].g = Random.Range(.2f, .3f);
					colorArray[i].b = 0;
				}
				// Alpha is set once after the branches, so each eye colour is opaque.
				colorArray[i].a = 1;

			}

		}
	}

	/// <summary>
	/// Copies storage slots 0–6 one-to-one into the construction slots.
	/// </summary>
	void createAllDefault() {
		constructionTextureArray[0] = storageTextureArray[0];
		constructionTextureArray[1] = storageTextureArray[1];
		constructionTextureArray[2] = storageTextureArray[2];
		constructionTextureArray[3] = storageTextureArray[3];
		constructionTextureArray[4] = storageTextureArray[4];
		constructionTextureArray[5] = storageTextureArray[5];
		constructionTextureArray[6] = storageTextureArray[6];
	}
	void createWalk() {
		constructionTextureArray[0] = storageTextureArray[0];
		// This is the only difference from createAllDefault: the legs slot takes the walking-legs
		// texture from storage slot 10.
		constructionTextureArray[1] = storageTextureArray[10];
		constructionTextureArray[2] = storageTextureArray[2];
		constructionTextureArray[3] = storageTextureArray[3];
		constructionTextureArray[4] = storageTextureArray[4];
		constructionTextureArray[5] = storageTextureArray[5];
		constructionTextureArray[6] = storageTextureArray[6];
	}


	void Update() {
		// GetKey stays true on every frame the key is held, so holding L re-rolls textures and
		// colours on each frame.
		if (Input.GetKey(KeyCode.L)) {
			loadAllTextures();
			createAllDefault();
			createWalk();
		}

	}
}
