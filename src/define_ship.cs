/*
 * Assembles a ship once, when the scene starts, from four part choices read from
 * game_global.Instance: a head, a body, one wing choice used by both wings, and an engine. Each
 * choice is an index into the matching prefab array. Start first places and scales the collider
 * children ("head", "body", "rwing", "lwing") and the "engine" child through if_scale and the
 * three if_position methods. Later writes overwrite earlier ones, so the call order decides the
 * final pose. Start then copies those poses onto the visual twins named with an "m_" prefix,
 * assigns meshes, colliders, materials and textures loaded from Resources, and finally nests every
 * part under "body". Update only spins the get_item preview.
 */
using UnityEngine;

public class define_ship : MonoBehaviour {
	
	/// <summary>
	/// Preview object that receives the head_i[0] mesh and material in Start and is then turned
	/// every frame by Update; it never reflects the chosen parts.
	/// </summary>
	public GameObject get_item;
	/// <summary>
	/// Head prefabs, indexed by game_global.Instance.sel_head; each needs a MeshFilter and a
	/// MeshRenderer. A selection at or past the array length throws IndexOutOfRangeException in
	/// Start. Element 0 also feeds get_item, so the array must not be empty.
	/// </summary>
	public GameObject[] head_i;
	public GameObject[] body_i;
	public GameObject[] rwing_i;
	/// <summary>
	/// Left and right wings share one index, sel_wing, so rwing_i and lwing_i must have the same
	/// length and list matching pairs in the same order.
	/// </summary>
	public GameObject[] lwing_i;
	public GameObject[] engine_i;
	// Use this for initialization
	void Start () {
		// Always element 0, whatever head is selected, so the preview shows the first head prefab.
		get_item.GetComponent<MeshFilter> ().mesh = head_i [0].GetComponent<MeshFilter> ().mesh; //head
		get_item.GetComponent<MeshRenderer> ().material = head_i [0].GetComponent<MeshRenderer> ().material;

		// Order matters: if_scale sets default scales of 100, or 150 for choice 2, and the head
		// rotation first. The position methods then overwrite position and often scale for every
		// body/part pair they know. A pair they don't cover keeps the scale if_scale set. Example:
		// sel_body 0, sel_wing 2 gets 150 from if_scale, then 127 from if_position_wings.
		if_scale ();
		// The head, wing and engine positions are local to the ship root, not to "body", because
		// the parts are only reparented under "body" at the end of Start. A body offset from
		// if_position_body therefore does not carry the other parts with it at this stage.
		if_position_body ();
		if_position_head ();
		if_position_engine ();
		if_position_wings ();


		// Position is copied in world space. Each "m_" object and its collider twin are still
		// direct children of the root here, so the same world position means the same local one.
		// The engine has no twin: it is both shown and positioned directly.
		transform.FindChild ("m_head").transform.position = transform.FindChild ("head").transform.position;
		transform.FindChild ("m_body").transform.position = transform.FindChild ("body").transform.position;
		transform.FindChild ("m_rwing").transform.position = transform.FindChild ("rwing").transform.position;
		transform.FindChild ("m_lwing").transform.position = transform.FindChild ("lwing").transform.position;

		// Only the head copies its rotation; m_body and the m_ wings keep whatever rotation they
		// already had. The head's rotation comes from if_scale: Euler(0,0,0) for head 2, otherwise
		// -90 degrees about X.
		transform.FindChild ("m_head").transform.rotation = transform.FindChild ("head").transform.rotation;
		// The scales are copied now, before the collider objects are reset to 100 below, so the
		// visual parts keep the per-combination scale. Example: sel_body 2 with sel_head 1 leaves
		// m_head at 71, while "head" is set back to 100 a few steps later.
		transform.FindChild ("m_head").transform.localScale = transform.FindChild ("head").transform.localScale;
		transform.FindChild ("m_body").transform.localScale = transform.FindChild ("body").transform.localScale;
		transform.FindChild ("m_rwing").transform.localScale = transform.FindChild ("rwing").transform.localScale;
		transform.FindChild ("m_lwing").transform.localScale = transform.FindChild ("lwing").transform.localScale;

		//head meh
		transform.FindChild ("m_head").GetComponent<MeshFilter> ().mesh = head_i [game_global.Instance.sel_head].GetComponent<MeshFilter> ().mesh;
		// Renderer.material gives m_head its own material instance. The mainTexture assigned below
		// therefore changes only this renderer and leaves the prefab's material untouched.
		transform.FindChild ("m_head").GetComponent<MeshRenderer> ().material = head_i [game_global.Instance.sel_head].GetComponent<MeshRenderer> ().material;
		
		//head colleder
		transform.FindChild ("head").GetComponent<MeshCollider> ().sharedMesh = head_i [game_global.Instance.sel_head].GetComponent<MeshFilter> ().mesh;
		// This overwrites the head scale chosen by if_position_head. The collider object is reset
		// to 100 no matter the head, while m_head keeps the scale copied above. Head 2 is the
		// exception in if_scale and if_position_head (150 or 159), yet it also ends at 100 here.
		transform.FindChild ("head").transform.localScale = new Vector3 (100, 100, 100);
		
		//head texture
		transform.FindChild ("m_head").GetComponent<MeshRenderer> ().material.mainTexture = Resources.Load (game_global.Instance.cl_head) as Texture;
		
		//body meh
		transform.FindChild ("m_body").GetComponent<MeshFilter> ().mesh = body_i [game_global.Instance.sel_body].GetComponent<MeshFilter> ().mesh;
		// Same pattern as the head: the body mesh and material come from body_i[sel_body]. The
		// texture below is loaded from the path in cl_body. If Resources.Load finds nothing there,
		// or finds an asset that is not a Texture, the `as` cast gives null and mainTexture is set
		// to null.
		transform.FindChild ("m_body").GetComponent<MeshRenderer> ().material = body_i [game_global.Instance.sel_body].GetComponent<MeshRenderer> ().material;
		
		//body colleder
		transform.FindChild ("body").GetComponent<MeshCollider> ().sharedMesh = body_i [game_global.Instance.sel_body].GetComponent<MeshFilter> ().mesh;
		// Resets the body collider object to 100 after its scale was copied to m_body. For
		// sel_body 2, if_scale had set 150, so m_body stays at 150 while "body" drops to 100. The
		// wings get no such reset, so their colliders keep the per-combination scale.
		transform.FindChild ("body").localScale = new Vector3 (100, 100, 100);

		//body texture
		transform.FindChild ("m_body").GetComponent<MeshRenderer> ().material.mainTexture = Resources.Load (game_global.Instance.cl_body) as Texture;
		
		//rwing meh
		transform.FindChild ("m_rwing").GetComponent<MeshFilter> ().mesh = rwing_i [game_global.Instance.sel_wing].GetComponent<MeshFilter> ().mesh;
		// The right wing reads rwing_i at sel_wing, and the left wing below reads lwing_i at the
		// same index. The two textures come from separate paths, cl_rwing and cl_lwing, so the
		// wings can be coloured independently.
		transform.FindChild ("m_rwing").GetComponent<MeshRenderer> ().material = rwing_i [game_global.Instance.sel_wing].GetComponent<MeshRenderer> ().material;
		
		//rwing colleder
		transform.FindChild ("rwing").GetComponent<MeshCollider> ().sharedMesh = rwing_i [game_global.Instance.sel_wing].GetComponent<MeshFilter> ().mesh;
		
		//rwing texture
		transform.FindChild ("m_rwing").GetComponent<MeshRenderer> ().material.mainTexture = Resources.Load (game_global.Instance.cl_rwing) as Texture;
		
		//lwing meh
		transform.FindChild ("m_lwing").GetComponent<MeshFilter> ().mesh = lwing_i [game_global.Instance.sel_wing].GetComponent<MeshFilter> ().mesh;
		// The left wing gets its mesh, material, collider mesh and texture exactly as the right
		// wing does; only the arrays and the texture path differ.
		transform.FindChild ("m_lwing").GetComponent<MeshRenderer> ().material = lwing_i [game_global.Instance.sel_wing].GetComponent<MeshRenderer> ().material;
		
		//lwing colleder
		transform.FindChild ("lwing").GetComponent<MeshCollider> ().sharedMesh = lwing_i [game_global.Instance.sel_wing].GetComponent<MeshFilter> ().mesh;
		
		//lwing texture
		transform.FindChild ("m_lwing").GetComponent<MeshRenderer> ().material.mainTexture = Resources.Load (game_global.Instance.cl_lwing) as Texture;
		
		//engine meh
		transform.FindChild ("engine").GetComponent<MeshFilter> ().mesh = engine_i [game_global.Instance.sel_engine].GetComponent<MeshFilter> ().mesh;
		// The engine mesh goes straight onto the "engine" child, which is also the object
		// if_position_engine placed. No collider mesh is assigned for the engine here.
		transform.FindChild ("engine").GetComponent<MeshRenderer> ().material = engine_i [game_global.Instance.sel_engine].GetComponent<MeshRenderer> ().material;

		//engine texture
		transform.FindChild ("engine").GetComponent<MeshRenderer> ().material.mainTexture = Resources.Load (game_global.Instance.cl_engine) as Texture;

		// Assigning transform.parent keeps each child's world position, rotation and scale and
		// recalculates its local values, so reparenting does not move anything on screen.
		transform.FindChild ("head").transform.parent = transform.FindChild ("body").transform;
		transform.FindChild ("lwing").transform.parent = transform.FindChild ("body").transform;
		transform.FindChild ("rwing").transform.parent = transform.FindChild ("body").transform;
		// These lookups must go through "body", because FindChild searches only direct children.
		// After the reparenting above, transform.FindChild("head") on the root would return null,
		// and calling AddComponent on it would throw.
		transform.FindChild ("body").FindChild ("head").gameObject.AddComponent<head> ();
		transform.FindChild ("body").FindChild ("lwing").gameObject.AddComponent<l_wing> ();
		transform.FindChild ("body").FindChild ("rwing").gameObject.AddComponent<r_wing> ();
		// The visual parts are nested under m_body in the same way the collider parts were nested
		// under "body". The engine joins m_body as well, since it has no collider twin.
		transform.FindChild ("m_head").transform.parent = transform.FindChild ("m_body").transform;
		transform.FindChild ("m_lwing").transform.parent = transform.FindChild ("m_body").transform;
		transform.FindChild ("m_rwing").transform.parent = transform.FindChild ("m_body").transform;
		transform.FindChild ("engine").transform.parent = transform.FindChild ("m_body").transform;
		// Done last, so m_body takes the already attached visual parts with it. The finished
		// hierarchy is root, then "body" holding head, lwing, rwing and m_body, and m_body holding
		// the visual parts and the engine; moving "body" moves the whole ship.
		transform.FindChild ("m_body").transform.parent = transform.FindChild ("body").transform;
	}

	/// <summary>
	/// Resets the head to a scale of 100 and sizes its BoxCollider from a fixed table keyed by
	/// sel_head alone, with no dependence on the body. It needs a BoxCollider on "head", otherwise
	/// GetComponent returns null and the assignment throws. Start does not call it.
	/// </summary>
	void head_colleder_sacale(){

		transform.FindChild ("head").transform.localScale = new Vector3 (100, 100, 100);

		// Only heads 0 to 4 have an entry. Any other value leaves the collider's size and center
		// unchanged, although the scale has already been set to 100.
		if (game_global.Instance.sel_head == 0) {

			transform.FindChild ("head").GetComponent<BoxCollider> ().size = new Vector3 (0.012f, 0.007f, 0.011f);
			transform.FindChild ("head").GetComponent<BoxCollider> ().center = new Vector3 (0f, 0f, -0.001f);

		} else if (game_global.Instance.sel_head == 1) {

			transform.FindChild ("head").GetComponent<BoxCollider> ().size = new Vector3 (0.012f, 0.007f, 0.010f);
			transform.FindChild ("head").GetComponent<BoxCollider> ().center = new Vector3 (0f, 0f, -0.002f);

		} else if (game_global.Instance.sel_head == 2) {
		
			transform.FindChild ("head").GetComponent<BoxCollider> ().size = new Vector3 (0.013f, 0.010f, 0.010f);
			transform.FindChild ("head").GetComponent<BoxCollider> ().center = new Vector3 (0f, -0.0015f, 0.002f);

		} else if (game_global.Instance.sel_head == 3) {
		
			transform.FindChild ("head").GetComponent<BoxCollider> ().size = new Vector3 (0.012f, 0.015f, 0.010f);
			transform.FindChild ("head").GetComponent<BoxCollider> ().center = new Vector3 (0f, 0f, 0.002f);
		
		} else if (game_global.Instance.sel_head == 4) {
		
			transform.FindChild ("head").GetComponent<BoxCollider> ().size = new Vector3 (0.012f, 0.020f, 0.009f);
			transform.FindChild ("head").GetComponent<BoxCollider> ().center = new Vector3 (0f, 0f, 0f);

		}

	}

	// Update is called once per frame
	void Update () {
		// Rotate with a single Vector3 argument turns about the object's own up axis by one degree
		// per call. The speed in degrees per second therefore follows the frame rate.
		get_item.transform.Rotate (Vector3.up);
	}

	/// <summary>
	/// Only body 0 is lifted and shifted, to (0, 0.14, -0.02). Every other body index, including
	/// values past 4, sits at the root's origin.
	/// </summary>
	void if_position_body(){

		if (game_global.Instance.sel_body == 0) {
			
			transform.FindChild("body").transform.localPosition = new Vector3(0.00f,0.14f,-0.02f);
			
		}else{
			transform.FindChild("body").transform.localPosition = new Vector3(0.00f,0.00f,0.00f);
		}

	}

	/// <summary>
	/// Table keyed first by sel_body and then by sel_head, both 0 to 4. Each entry sets the head's
	/// local position and a uniform scale that replaces the one from if_scale. If either index
	/// falls outside 0 to 4, nothing here runs and the head keeps if_scale's scale and its previous
	/// position.
	/// </summary>
	void if_position_head(){
		
		if (game_global.Instance.sel_body == 0) {
			
			// Within body 0, heads 1 and 2 get their own scales (77 and 159), unlike the 100 and
			// 150 from if_scale. The x offsets are also non-zero here, while bodies 2, 3 and 4
			// keep the head at x = 0.
			if (game_global.Instance.sel_head == 0) {
				transform.FindChild ("head").transform.localPosition = new Vector3 (0.00f, 0.141f, 1.43f);
				transform.FindChild ("head").transform.localScale = new Vector3(100.0f,100.0f,100.0f);
			} else if (game_global.Instance.sel_head == 1) {
				transform.FindChild ("head").transform.localPosition = new Vector3 (0.025f, 0.045f, 1.244f);
				transform.FindChild ("head").transform.localScale = new Vector3(77.00f,77.00f,77.00f);
			} else if (game_global.Instance.sel_head == 2) {
				transform.FindChild ("head").transform.localPosition = new Vector3 (0.032f, 0.175f, 1.329f);
				transform.FindChild ("head").transform.localScale = new Vector3(159.00f,159.00f,159.00f);
			} else if (game_global.Instance.sel_head == 3) {
				transform.FindChild ("head").transform.localPosition = new Vector3 (0.02f, -0.06f, 1.8f);
				transform.FindChild ("head").transform.localScale = new Vector3(100.0f,100.00f,100.00f);
			}else if(game_global.Instance.sel_head == 4){
				transform.FindChild ("head").transform.localPosition = new Vector3 (0.029f, -0.13f, 1.805f);
				transform.FindChild ("head").transform.localScale = new Vector3(100.0f,100.00f,100.00f);
			}
		} else if (game_global.Instance.sel_body == 1) {
			
			// Body 1 uses 100 for every head except head 2, which gets 150, so here the result
			// matches if_scale and only the position changes.
			if (game_global.Instance.sel_head == 0) {
				transform.FindChild ("head").transform.localPosition = new Vector3 (0.00f, 0.128f, 1.43f);
				transform.FindChild ("head").transform.localScale = new Vector3(100.0f,100.0f,100.0f);
			} else if (game_global.Instance.sel_head == 1) {
				transform.FindChild ("head").transform.localPosition = new Vector3 (0.00f, 0.117f, 1.332f);
				transform.FindChild ("head").transform.localScale = new Vector3(100.0f,100.0f,100.0f);
			} else if (game_global.Instance.sel_head == 2) {
				transform.FindChild ("head").transform.localPosition = new Vector3 (0.00f, 0.117f, 1.332f);
				transform.FindChild ("head").transform.localScale = new Vector3(150.0f,150.0f,150.0f);
			} else if (game_global.Instance.sel_head == 3) {
				transform.FindChild ("head").transform.localPosition = new Vector3 (0.000f, 0.020f, 1.820f);
				transform.FindChild ("head").transform.localScale = new Vector3(100.0f,100.0f,100.0f);
			}else if(game_global.Instance.sel_head == 4){
				transform.FindChild ("head").transform.localPosition = new Vector3 (0.000f, -0.102f, 1.827f);
				transform.FindChild ("head").transform.localScale = new Vector3(100.0f,100.0f,100.0f);
			}
		} else if (game_global.Instance.sel_body == 2) {
			
			// For body 2, head 1 shrinks to 71 and head 4 to 97; heads 3 and 4 sit lower (negative
			// y) and further forward in z than heads 0 to 2.
			if (game_global.Instance.sel_head == 0) {
				transform.FindChild ("head").transform.localPosition = new Vector3 (0.00f, -0.014f, 1.291f);
				transform.FindChild ("head").transform.localScale = new Vector3(100.0f,100.0f,100.0f);
			} else if (game_global.Instance.sel_head == 1) {
				transform.FindChild ("head").transform.localPosition = new Vector3 (0.00f, 0.0151f, 1.094f);
				transform.FindChild ("head").transform.localScale = new Vector3(71.00f,71.00f,71.00f);
			} else if (game_global.Instance.sel_head == 2) {
				transform.FindChild ("head").transform.localPosition = new Vector3 (0.00f, 0.034f, 1.173f);
				transform.FindChild ("head").transform.localScale = new Vector3(150.0f,150.0f,150.0f);
			} else if (game_global.Instance.sel_head == 3) {
				transform.FindChild ("head").transform.localPosition = new Vector3 (0.00f, -0.228f, 1.656f);
				transform.FindChild ("head").transform.localScale = new Vector3(100.0f,100.00f,100.00f);
			}else if(game_global.Instance.sel_head == 4){
				transform.FindChild ("head").transform.localPosition = new Vector3 (0.00f, -0.24f, 1.641f);
				transform.FindChild ("head").transform.localScale = new Vector3(97.0f,97.00f,97.00f);
			}
		} else if (game_global.Instance.sel_body == 3) {
			
			// Body 3 follows the same layout as body 2, with each head moved back about 0.1 in z.
			// Example: head 0 is at z 1.291 on body 2 and 1.191 on body 3. Head 4 is scaled to 96.
			if (game_global.Instance.sel_head == 0) {
				transform.FindChild ("head").transform.localPosition = new Vector3 (0.00f, 0.058f, 1.191f);
				transform.FindChild ("head").transform.localScale = new Vector3(100.0f,100.0f,100.0f);
			} else if (game_global.Instance.sel_head == 1) {
				transform.FindChild ("head").transform.localPosition = new Vector3 (0.00f, 0.085f, 0.994f);
				transform.FindChild ("head").transform.localScale = new Vector3(71.00f,71.00f,71.00f);
			} else if (game_global.Instance.sel_head == 2) {
				transform.FindChild ("head").transform.localPosition = new Vector3 (0.00f, 0.010f, 1.073f);
				transform.FindChild ("head").transform.localScale = new Vector3(150.0f,150.0f,150.0f);
			} else if (game_global.Instance.sel_head == 3) {
				transform.FindChild ("head").transform.localPosition = new Vector3 (0.00f, -0.314f, 1.556f);
				transform.FindChild ("head").transform.localScale = new Vector3(100.0f,100.00f,100.00f);
			}else if(game_global.Instance.sel_head == 4){
				transform.FindChild ("head").transform.localPosition = new Vector3 (0.00f, -0.288f, 1.533f);
				transform.FindChild ("head").transform.localScale = new Vector3(96.0f,96.00f,96.00f);
			}
		} else if (game_global.Instance.sel_body == 4) {
			
			// Body 4 uses its own y offsets, with head 1 scaled to 75 and head 2 to 150.
			if (game_global.Instance.sel_head == 0) {
				transform.FindChild ("head").transform.localPosition = new Vector3 (0.00f, 0.140f, 1.201f);
				transform.FindChild ("head").transform.localScale = new Vector3(100.0f,100.0f,100.0f);
			} else if (game_global.Instance.sel_head == 1) {
				transform.FindChild ("head").transform.localPosition = new Vector3 (0.00f, -0.015f, 1.012f);
				transform.FindChild ("head").transform.localScale = new Vector3(75.00f,75.00f,75.00f);
			} else if (game_global.Instance.sel_head == 2) {
				transform.FindChild ("head").transform.localPosition = new Vector3 (0.00f, 0.185f, 1.083f);
				transform.FindChild ("head").transform.localScale = new Vector3(150.0f,150.0f,150.0f);
			} else if (game_global.Instance.sel_head == 3) {
				transform.FindChild ("head").transform.localPosition = new Vector3 (0.00f, -0.074f, 1.566f);
				transform.FindChild ("head").transform.localScale = new Vector3(100.0f,100.00f,100.00f);
			}else if(game_global.Instance.sel_head == 4){
				transform.FindChild ("head").transform.localPosition = new Vector3 (0.00f, -0.086f, 1.573f);
				transform.FindChild ("head").transform.localScale = new Vector3(100.0f,100.00f,100.00f);
			}
		}
	}

	/// <summary>
	/// Sets the starting scale for every part: 150 when that part's selection is 2, otherwise 100.
	/// It also sets the head rotation. The position methods that run after it replace most of these
	/// scales for known combinations.
	/// </summary>
	void if_scale(){
		
		// head scale
		if (game_global.Instance.sel_head == 2) {
			
			// Head 2 keeps the identity rotation, while every other head is turned -90 degrees
			// about X. This rotation is the only one later copied to m_head.
			transform.FindChild ("head").transform.localScale = new Vector3(150,150,150);
			transform.FindChild
				("head").transform.localRotation = Quaternion.Euler(0.0f,0.0f,0.0f);

		} else {
			
			transform.FindChild ("head").transform.localScale = new Vector3(100,100,100);
			transform.FindChild
				("head").transform.localRotation
					= Quaternion.Euler(-90.0f,0.0f,0.0f);
		}
		
		// body scale
		if (game_global.Instance.sel_body == 2) {
			
			// Only the body needs this value: if_position_body sets position alone, so the body
			// scale set here is the one copied to m_body.
			transform.FindChild ("body").transform.localScale = new Vector3(150,150,150);
		}
		else {
			
			transform.FindChild ("body").transform.localScale = new Vector3(100,100,100);
		}
		
		//wing scale
		if (game_global.Instance.sel_wing == 2) {
			
			// Both wings always receive the same scale here, and if_position_wings also sets them
			// as a pair, so the two sides scale together.
			transform.FindChild ("rwing").transform.localScale = new Vector3(150,150,150);
			transform.FindChild ("lwing").transform.localScale = new Vector3(150,150,150);
		}
		else {
			
			transform.FindChild ("rwing").transform.localScale = new Vector3(100,100,100);
			transform.FindChild ("lwing").transform.localScale = new Vector3(100,100,100);
		}
		
		//engine scale
		if (game_global.Instance.sel_engine == 2) {
			
			// if_position_engine overwrites this for every body/engine pair from 0 to 4. Example:
			// sel_body 1, sel_engine 2 gets 150 here, then 180 there.
			transform.FindChild ("engine").transform.localScale = new Vector3(150,150,150);
		}
		else {
			
			transform.FindChild ("engine").transform.localScale = new Vector3(100,100,100);
		}
	}

	/// <summary>
	/// Places, scales and rotates the engine from a table keyed by sel_body and then sel_engine.
	/// Every engine starts with a -90 degree X rotation, and a few entries replace it afterwards.
	/// </summary>
	void if_position_engine(){
	
		// Set before the branches so that each entry inherits it, and only engine 4 on bodies 0
		// and 3 overrides it. With out-of-range indices this rotation still applies, but position
		// and scale stay as if_scale left them.
		transform.FindChild ("engine").transform.localRotation = Quaternion.Euler (-90.0f,0.0f,0.0f);
		
		if (game_global.Instance.sel_body == 0) {
			
			if (game_global.Instance.sel_engine == 0) {
				
				transform.FindChild ("engine").transform.localPosition = new Vector3 (0.00f, 0.02f, -0.81f);
				transform.FindChild ("engine").transform.localScale = new Vector3(100,100,100);
			} 
			else if (game_global.Instance.sel_engine == 1) {
				
				transform.FindChild ("engine").transform.localPosition = new Vector3 (0.00f, 0.069f, -0.604f);
				transform.FindChild ("engine").transform.localScale = new Vector3(71.0f,71.0f,71.0f);
			} 
			else if (game_global.Instance.sel_engine == 2) {
				
				// Engines 2 and 3 share one position on body 0; only the scale differs, 140
				// against 100.
				transform.FindChild ("engine").transform.localPosition = new Vector3 (0.012f, 0.082f, -0.635f);
				transform.FindChild ("engine").transform.localScale = new Vector3(140,140,140);
			} 
			else if (game_global.Instance.sel_engine == 3) {
				
				transform.FindChild ("engine").transform.localPosition = new Vector3 (0.012f, 0.082f, -0.635f);
				transform.FindChild ("engine").transform.localScale = new Vector3(100,100,100);
			} 
			else if (game_global.Instance.sel_engine == 4) {
				
				transform.FindChild ("engine").transform.localPosition = new Vector3 (0.031f, -0.118f, -0.676f);
				transform.FindChild ("engine").transform.localScale = new Vector3(100,100,100);
				// This replaces the -90 degree rotation set at the top. The engine then faces the
				// other way, turned 180 degrees about Y, and it sits lower, at y -0.118.
				transform.FindChild ("engine").transform.localRotation = Quaternion.Euler (90.0f,-180.0f,0.0f);
			}
			
		} 
		else if (game_global.Instance.sel_body == 1) {
			
			if (game_global.Instance.sel_engine == 0) {
				
				transform.FindChild ("engine").transform.localPosition = new Vector3 (0.00f, 0.093f, -1.267f);
				transform.FindChild ("engine").transform.localScale = new Vector3(100,100,100);
			} 
			else if (game_global.Instance.sel_engine == 1) {
				
				transform.FindChild ("engine").transform.localPosition = new Vector3 (0.00f, -0.008f, -1.188f);
				transform.FindChild ("engine").transform.localScale = new Vector3(100,100,100);
			}
			else if (game_global.Instance.sel_engine == 2) {
				
				transform.FindChild ("engine").transform.localPosition = new Vector3 (0.00f, -0.01f, -1.11f);
				// Engine 2 on body 1 is scaled to 180, the largest engine scale in the table.
				transform.FindChild ("engine").transform.localScale = new Vector3(180,180,180);
			}
			else if (game_global.Instance.sel_engine == 3) {
				
				transform.FindChild ("engine").transform.localPosition = new Vector3 (0.00f, 0.00f, -1.066f);
				transform.FindChild ("engine").transform.localScale = new Vector3(100,100,100);
			}
			else if (game_global.Instance.sel_engine == 4) {
				
				transform.FindChild ("engine").transform.localPosition = new Vector3 (0.00f, 0.195f, -1.134f);
				transform.FindChild ("engine").transform.localScale = new Vector3(100,100,100);
			}
		} 
		else if (game_global.Instance.sel_body == 2) {
			
			if (game_global.Instance.sel_engine == 0) {
				
				transform.FindChild ("engine").transform.localPosition = new Vector3 (0.00f, 0.00f, -1.164f);
				transform.FindChild ("engine").transform.localScale = new Vector3(80,80,80);
			}
			else if (game_global.Instance.sel_engine == 1) {
				
				transform.FindChild ("engine").transform.localPosition = new Vector3 (0.00f, 0.00f, -1.063f);
				transform.FindChild ("engine").transform.localScale = new Vector3(65.0f,65.0f,65.0f);
			}
			else if (game_global.Instance.sel_engine == 2) {
				
				transform.FindChild ("engine").transform.localPosition = new Vector3 (0.00f, 0.00f, -1.063f);
				transform.FindChild ("engine").transform.localScale = new Vector3(150.0f,150.0f,150.0f);
			}
			else if (game_global.Instance.sel_engine == 3) {
				
				transform.FindChild ("engine").transform.localPosition = new Vector3 (0.00f, 0.00f, -1.029f);
				transform.FindChild ("engine").transform.localScale = new Vector3(100,100,100);
			}
			else if (game_global.Instance.sel_engine == 4) {
				transform.FindChild ("engine").transform.localPosition = new Vector3 (0.00f, 0.245f, -1.097f);
				// The only non-uniform engine scale: x 104, y 100, z 70, so this engine is
				// flattened along its local z.
				transform.FindChild ("engine").transform.localScale = new Vector3(104.0f,100.0f,70.0f);
			}
		} 
		else if (game_global.Instance.sel_body == 3) {
			
			if (game_global.Instance.sel_engine == 0) {
				transform.FindChild ("engine").transform.localPosition = new Vector3 (0.00f, 0.051f, -1.008f);
				transform.FindChild ("engine").transform.localScale = new Vector3(90.0f,90.0f,90.0f);
			}
			else if (game_global.Instance.sel_engine == 1) {
				
				transform.FindChild ("engine").transform.localPosition = new Vector3 (0.00f, 0.00f, -0.888f);
				transform.FindChild ("engine").transform.localScale = new Vector3(70.0f,70.0f,70.0f);
			}
			else if (game_global.Instance.sel_engine == 2) {
				
				transform.FindChild ("engine").transform.localPosition = new Vector3 (0.00f, 0.00f, -0.888f);
				transform.FindChild ("engine").transform.localScale = new Vector3(150.0f,150.0f,150.0f);
			}
			else if (game_global.Instance.sel_engine == 3) {
				
				transform.FindChild ("engine").transform.localPosition = new Vector3 (0.00f, 0.00f, -0.841f);
				transform.FindChild ("engine").transform.localScale = new Vector3(100,100,100);
			}
			else if (game_global.Instance.sel_engine == 4) {
				transform.FindChild ("engine").transform.localPosition = new Vector3 (0.00f, -0.165f, -0.887f);
				transform.FindChild ("engine").transform.localScale = new Vector3(89.0f,89.0f,89.0f);
				// Same reversed rotation as engine 4 on body 0, here combined with a uniform scale
				// of 89.
				transform.FindChild ("engine").transform.localRotation = Quaternion.Euler (90.0f,-180.0f,0.0f);
				
			}
		}
		else if (game_global.Instance.sel_body == 4) {
			
			if (game_global.Instance.sel_engine == 0) {
				transform.FindChild ("engine").transform.localPosition = new Vector3 (0.00f, 0.00f, -1.12f);
				transform.FindChild ("engine").transform.localScale = new Vector3(100,100,100);
			}
			else if (game_global.Instance.sel_engine == 1) {
				
				transform.FindChild ("engine").transform.localPosition = new Vector3 (0.00f, -0.247f, -0.97f);
				transform.FindChild ("engine").transform.localScale = new Vector3(73.0f,73.0f,73.0f);
			}
			else if (game_global.Instance.sel_engine == 2) {
				
				transform.FindChild ("engine").transform.localPosition = new Vector3 (0.00f, -0.226f, -0.917f);
				transform.FindChild ("engine").transform.localScale = new Vector3(140.0f,140.0f,140.0f);
			}
			else if (game_global.Instance.sel_engine == 3) {
				
				transform.FindChild ("engine").transform.localPosition = new Vector3 (0.00f, 0.057f, -0.921f);
				transform.FindChild ("engine").transform.localScale = new Vector3(100,100,100);
			}
			else if (game_global.Instance.sel_engine == 4) {
				// Engine 4 on body 4 keeps the default -90 degree rotation, unlike engine 4 on
				// bodies 0 and 3.
				transform.FindChild ("engine").transform.localPosition = new Vector3 (0.00f, -0.144f, -0.883f);
				transform.FindChild ("engine").transform.localScale = new Vector3(100,100,100);
			}
		}
	}

	/// <summary>
	/// Places and scales both wings from a table keyed by sel_body and then sel_wing, both 0 to 4.
	/// The left wing mostly mirrors the right one: same y, z and scale, with x negated. Indices
	/// outside 0 to 4 leave the wings where they were, at if_scale's scale.
	/// </summary>
	void if_position_wings(){
		
		if (game_global.Instance.sel_body == 0) {
			
			if (game_global.Instance.sel_wing == 0) {
				
				// On body 0 the two sides are not exact mirrors: the right wing sits at x 1.16 and
				// the left at -1.09, so the pair is shifted about 0.035 toward +x. Wing choices 1
				// to 3 on body 0 show the same kind of shift, and wing 4 is symmetric at ±1.374.
				transform.FindChild ("rwing").transform.localPosition = new Vector3 (1.16f, 0.02f, 0.03f);
				transform.FindChild ("rwing").transform.localScale = new Vector3(100,100,100);

				transform.FindChild ("lwing").transform.localPosition = new Vector3 (-1.09f, 0.02f, 0.03f);
				transform.FindChild ("lwing").transform.localScale = new Vector3(100,100,100);
			} 
			else if (game_global.Instance.sel_wing == 1) {
				
				transform.FindChild ("rwing").transform.localPosition = new Vector3 (1.14f, 0.04f, 0.07f);
				transform.FindChild ("rwing").transform.localScale = new Vector3(70.0f,70.0f,70.0f);
				
				transform.FindChild ("lwing").transform.localPosition = new Vector3 (-1.076f, 0.04f, 0.07f);
				transform.FindChild ("lwing").transform.localScale = new Vector3(70.0f,70.0f,70.0f);
			} 
			else if (game_global.Instance.sel_wing == 2) {
				
				// Wing 2 on body 0 is scaled to 127, which replaces the 150 from if_scale.
				transform.FindChild ("rwing").transform.localPosition = new Vector3 (0.952f, 0.121f, 0.255f);
				transform.FindChild ("rwing").transform.localScale = new Vector3(127.0f,127.0f,127.0f);
				
				transform.FindChild ("lwing").transform.localPosition = new Vector3 (-0.888f, 0.121f, 0.255f);
				transform.FindChild ("lwing").transform.localScale = new Vector3(127.0f,127.0f,127.0f);
			} 
			else if (game_global.Instance.sel_wing == 3) {
				
				transform.FindChild ("rwing").transform.localPosition = new Vector3 (1.510f, 0.121f, 0.255f);
				transform.FindChild ("rwing").transform.localScale = new Vector3(100,100,100);
				
				transform.FindChild ("lwing").transform.localPosition = new Vector3 (-1.448f, 0.121f, 0.255f);
				transform.FindChild ("lwing").transform.localScale = new Vector3(100,100,100);
			}
			else if (game_global.Instance.sel_wing == 4) {
				
				transform.FindChild ("rwing").transform.localPosition = new Vector3 (1.374f, -0.039f, 0.216f);
				transform.FindChild ("rwing").transform.localScale = new Vector3(94.0f,94.0f,94.0f);
				
				transform.FindChild ("lwing").transform.localPosition = new Vector3 (-1.374f, -0.039f, 0.216f);
				transform.FindChild ("lwing").transform.localScale = new Vector3(94.0f,94.0f,94.0f);
			}
		} 
		else if (game_global.Instance.sel_body == 1) {
			
			if (game_global.Instance.sel_wing == 0) {
				
				// Body 1 keeps every wing pair exactly symmetric about x = 0.
				transform.FindChild ("rwing").transform.localPosition = new Vector3 (1.366f, 0.00f, 0.00f);
				transform.FindChild ("rwing").transform.localScale = new Vector3(100,100,100);
				
				transform.FindChild ("lwing").transform.localPosition = new Vector3 (-1.366f, 0.00f, 0.00f);
				transform.FindChild ("lwing").transform.localScale = new Vector3(100,100,100);
			} 
			else if (game_global.Instance.sel_wing == 1) {
				
				transform.FindChild ("rwing").transform.localPosition = new Vector3 (1.498f, 0.00f, -0.151f);
				transform.FindChild ("rwing").transform.localScale = new Vector3(100,100,100);
				
				transform.FindChild ("lwing").transform.localPosition = new Vector3 (-1.498f, 0.00f, -0.151f);
				transform.FindChild ("lwing").transform.localScale = new Vector3(100,100,100);
			} 
			else if (game_global.Instance.sel_wing == 2) {
				
				transform.FindChild ("rwing").transform.localPosition = new Vector3 (1.126f, 0.00f, -0.064f);
				transform.FindChild ("rwing").transform.localScale = new Vector3(100,100,100);
				
				transform.FindChild ("lwing").transform.localPosition = new Vector3 (-1.126f, 0.00f, -0.064f);
				transform.FindChild ("lwing").transform.localScale = new Vector3(100,100,100);
			} 
			else if (game_global.Instance.sel_wing == 3) {
				
				transform.FindChild ("rwing").transform.localPosition = new Vector3 (1.5f, 0.00f, -0.42f);
				// Non-uniform scale that narrows the wing to 70 along its local x while y and z
				// stay at 100. Both sides use the same value.
				transform.FindChild ("rwing").transform.localScale = new Vector3(70.0f,100.0f,100.0f);
				
				transform.FindChild ("lwing").transform.localPosition = new Vector3 (-1.5f, 0.00f, -0.42f);
				transform.FindChild ("lwing").transform.localScale = new Vector3(70.0f,100.0f,100.0f);
			} 
			else if (game_global.Instance.sel_wing == 4) {
				
				transform.FindChild ("rwing").transform.localPosition = new Vector3 (1.683f, -0.032f, 0.00f);
				transform.FindChild ("rwing").transform.localScale = new Vector3(100,100,100);
				
				transform.FindChild ("lwing").transform.localPosition = new Vector3 (-1.683f, -0.032f, 0.00f);
				transform.FindChild ("lwing").transform.localScale = new Vector3(100,100,100);
			}
		} 
		else if (game_global.Instance.sel_body == 2) {
			
			if (game_global.Instance.sel_wing == 0) {
				
				// Wing 0 on body 2 sits 0.385 back in z, unlike on body 1, where it sits at z 0.
				transform.FindChild ("rwing").transform.localPosition = new Vector3 (1.083f, 0.00f, -0.385f);
				transform.FindChild ("rwing").transform.localScale = new Vector3(100,100,100);
				
				transform.FindChild ("lwing").transform.localPosition = new Vector3 (-1.083f, 0.00f, -0.385f);
				transform.FindChild ("lwing").transform.localScale = new Vector3(100,100,100);
			} 
			else if (game_global.Instance.sel_wing == 1) {
				
				transform.FindChild ("rwing").transform.localPosition = new Vector3 (1.06f, 0.00f, -0.35f);
				transform.FindChild ("rwing").transform.localScale = new Vector3(70.0f,70.0f,70.0f);
				
				transform.FindChild ("lwing").transform.localPosition = new Vector3 (-1.06f, 0.00f, -0.35f);
				transform.FindChild ("lwing").transform.localScale = new Vector3(70.0f,70.0f,70.0f);
			} 
			else if (game_global.Instance.sel_wing == 2) {
				
				transform.FindChild ("rwing").transform.localPosition = new Vector3 (0.842f, 0.00f, -0.027f);
				transform.FindChild ("rwing").transform.localScale = new Vector3(100,100,100);
				
				transform.FindChild ("lwing").transform.localPosition = new Vector3 (-0.842f, 0.00f, -0.027f);
				transform.FindChild ("lwing").transform.localScale = new Vector3(100,100,100);
			} 
			else if (game_global.Instance.sel_wing == 3) {
				
				transform.FindChild ("rwing").transform.localPosition = new Vector3 (1.44f, 0.00f, -0.38f);
				transform.FindChild ("rwing").transform.localScale = new Vector3(100,100,100);
				
				transform.FindChild ("lwing").transform.localPosition = new Vector3 (-1.44f, 0.00f, -0.38f);
				transform.FindChild ("lwing").transform.localScale = new Vector3(100,100,100);
			}
			else if (game_global.Instance.sel_wing == 4) {
				
				// Wing 4 on body 2 is raised to y 0.238, the highest wing placement in the table.
				transform.FindChild ("rwing").transform.localPosition = new Vector3 (1.399f, 0.238f, 0.037f);
				transform.FindChild ("rwing").transform.localScale = new Vector3(100,100,100);
				
				transform.FindChild ("lwing").transform.localPosition = new Vector3 (-1.399f, 0.238f, 0.037f);
				transform.FindChild ("lwing").transform.localScale = new Vector3(100,100,100);
			}
		} 
		else if (game_global.Instance.sel_body == 3) {
			
			if (game_global.Instance.sel_wing == 0) {
				
				transform.FindChild ("rwing").transform.localPosition = new Vector3 (1.085f, -0.053f, -0.197f);
				transform.FindChild ("rwing").transform.localScale = new Vector3(100,100,100);
				
				transform.FindChild ("lwing").transform.localPosition = new Vector3 (-1.085f, -0.053f, -0.197f);
				transform.FindChild ("lwing").transform.localScale = new Vector3(100,100,100);
			} 
			else if (game_global.Instance.sel_wing == 1) {
				
				transform.FindChild ("rwing").transform.localPosition = new Vector3 (1.070f, 0.00f, -0.16f);
				transform.FindChild ("rwing").transform.localScale = new Vector3(70.0f,70.0f,70.0f);
				
				transform.FindChild ("lwing").transform.localPosition = new Vector3 (-1.070f, 0.00f, -0.16f);
				transform.FindChild ("lwing").transform.localScale = new Vector3(70.0f,70.0f,70.0f);
			} 
			else if (game_global.Instance.sel_wing == 2) {
				
				transform.FindChild ("rwing").transform.localPosition = new Vector3 (0.846f, 0.06f, 0.015f);
				// The wing is stretched to 125 along its local y only; x and z stay at 100.
				transform.FindChild ("rwing").transform.localScale = new Vector3(100.0f,125.0f,100.0f);
				
				transform.FindChild ("lwing").transform.localPosition = new Vector3 (-0.846f, 0.06f, 0.015f);
				transform.FindChild ("lwing").transform.localScale = new Vector3(100.0f,125.0f,100.0f);
			} 
			else if (game_global.Instance.sel_wing == 3) {
				
				transform.FindChild ("rwing").transform.localPosition = new Vector3 (1.44f, 0.00f, -0.2f);
				transform.FindChild ("rwing").transform.localScale = new Vector3(100,100,100);
				
				transform.FindChild ("lwing").transform.localPosition = new Vector3 (-1.44f, 0.00f, -0.2f);
				transform.FindChild ("lwing").transform.localScale = new Vector3(100,100,100);
			}
			else if (game_global.Instance.sel_wing == 4) {
				
				// Wing 4 on body 3 is lowered to y -0.214 and shrunk to 94 on both sides.
				transform.FindChild ("rwing").transform.localPosition = new Vector3 (1.361f, -0.214f, -0.011f);
				transform.FindChild ("rwing").transform.localScale = new Vector3(94.0f,94.0f,94.0f);
				
				transform.FindChild ("lwing").transform.localPosition = new Vector3 (-1.361f, -0.214f, -0.011f);
				transform.FindChild ("lwing").transform.localScale = new Vector3(94.0f,94.0f,94.0f);
			}
		} 
		else if (game_global.Instance.sel_body == 4) {
			
			if (game_global.Instance.sel_wing == 0) {
				
				transform.FindChild ("rwing").transform.localPosition = new Vector3 (1.09f, 0.00f, -0.08f);
				transform.FindChild ("rwing").transform.localScale = new Vector3(100,100,100);
				
				transform.FindChild ("lwing").transform.localPosition = new Vector3 (-1.09f, 0.00f, -0.08f);
				transform.FindChild ("lwing").transform.localScale = new Vector3(100,100,100);
			} 
			else if (game_global.Instance.sel_wing == 1) {
				
				transform.FindChild ("rwing").transform.localPosition = new Vector3 (1.134f, -0.085f, -0.168f);
				transform.FindChild ("rwing").transform.localScale = new Vector3(80.0f,80.0f,80.0f);
				
				transform.FindChild ("lwing").transform.localPosition = new Vector3 (-1.134f, -0.085f, -0.168f);
				transform.FindChild ("lwing").transform.localScale = new Vector3(80.0f,80.0f,80.0f);
			} 
			else if (game_global.Instance.sel_wing == 2) {
				
				// Wing 2 on body 4 uses 130, a different scale from the 150 that if_scale gave it.
				transform.FindChild ("rwing").transform.localPosition = new Vector3 (0.901f, -0.024f, -0.035f);
				transform.FindChild ("rwing").transform.localScale = new Vector3(130,130,130);
				
				transform.FindChild ("lwing").transform.localPosition = new Vector3 (-0.901f, -0.024f, -0.035f);
				transform.FindChild ("lwing").transform.localScale = new Vector3(130,130,130);
			} 
			else if (game_global.Instance.sel_wing == 3) {
				
				transform.FindChild ("rwing").transform.localPosition = new Vector3 (1.46f, 0.064f, -0.27f);
				transform.FindChild ("rwing").transform.localScale = new Vector3(100,100,100);
				
				transform.FindChild ("lwing").transform.localPosition = new Vector3 (-1.46f, 0.064f, -0.27f);
				transform.FindChild ("lwing").transform.localScale = new Vector3(100,100,100);
			}
			else if (game_global.Instance.sel_wing == 4) {
				
				// Last entry of the table: wing 4 on body 4 at x ±1.419 and the default scale of
				// 100.
				transform.FindChild ("rwing").transform.localPosition = new Vector3 (1.419f, -0.015f, -0.053f);
				transform.FindChild ("rwing").transform.localScale = new Vector3(100,100,100);
				
				transform.FindChild ("lwing").transform.localPosition = new Vector3 (-1.419f, -0.015f, -0.053f);
				transform.FindChild ("lwing").transform.localScale = new Vector3(100,100,100);
			}
		}
	}
}
