/*
 * Places and dresses a ship built from five child parts, using the part choices and paint names
 * held on game_global.Instance. Two public entry points rebuild the whole ship. Each first runs
 * if_scale and then the four if_position_* methods, whose per-combination values overwrite most of
 * what if_scale set. Only then does it swap each child's mesh for the one on the template object
 * picked by the matching index. modify_item then textures the parts from the stored paint names,
 * int_itemsetting takes each template's material instead, and recive_paint and re_paint change
 * textures only.
 */
using UnityEngine;

/// <summary>
/// Builds the ship from five child objects named "head", "body", "rwing", "lwing" and "engine".
/// Part choices and paint names are read from game_global.Instance. Each *_i array is indexed by the
/// matching part choice, so every array must hold an entry for each index in use. Both wing arrays
/// are indexed by the one wing choice.
/// </summary>
public class int_setting_ship : MonoBehaviour {
    /// <summary>
    /// Head templates, one per head choice. modify_item and int_itemsetting read the MeshFilter of
    /// entry sel_head, and int_itemsetting also reads its MeshRenderer, so each entry in use needs
    /// both components or the access throws.
    /// </summary>
    public GameObject[] head_i;
    /// <summary>
    /// Body templates indexed by sel_body. Only the mesh and material are taken from these objects,
    /// never their transforms, so the body's placement and scale come from if_position_body and
    /// if_scale alone.
    /// </summary>
    public GameObject[] body_i;
    /// <summary>
    /// Right-wing templates indexed by sel_wing. lwing_i is indexed by the same value, so the two
    /// arrays must stay paired: entry n of each together forms wing choice n.
    /// </summary>
    public GameObject[] rwing_i;
    public GameObject[] lwing_i;
    public GameObject[] engine_i;

    /// <summary>
    /// Left empty, so the ship keeps whatever meshes and transforms the scene gives it until
    /// int_itemsetting or modify_item is called.
    /// </summary>
    void Start() {
    }
    /// <summary>
    /// Rebuilds the ship from the current choices and paints it with the stored paint names. Each
    /// part keeps its existing material and only its mainTexture is replaced, so the shader and
    /// other material settings stay as they were while the texture follows cl_head, cl_body and the
    /// rest.
    /// </summary>
    public void modify_item()
    {
        // Scales and head rotation go first because the position methods that follow set their own
        // scale in every matched branch. For in-range choices, if_scale's scale therefore lasts
        // only on the body; on head, wings and engine it lasts only when no branch matches, e.g.
        // sel_body = 5.
        if_scale();
        if_position_body();
        if_position_head();
        if_position_engine();
        if_position_wings();
        // The transforms are already set before these lookups. An out-of-range sel_head, sel_body,
        // sel_wing or sel_engine throws here and leaves the new placement on the old mesh, so each
        // array's length must exceed the largest index in use.
        transform.FindChild("head").GetComponent<MeshFilter>().mesh = head_i[game_global.Instance.sel_head].GetComponent<MeshFilter>().mesh;
        // Resources.Load looks the name up under a Resources folder. When nothing is found, or the
        // asset is not a Texture, the as-cast yields null and the head is left with no main
        // texture. Reading .material gives this renderer its own material instance, so the change
        // does not reach other objects that used the original.
        transform.FindChild("head").GetComponent<MeshRenderer>().material.mainTexture = Resources.Load(game_global.Instance.cl_head) as Texture;
        transform.FindChild("body").GetComponent<MeshFilter>().mesh = body_i[game_global.Instance.sel_body].GetComponent<MeshFilter>().mesh;
        transform.FindChild("body").GetComponent<MeshRenderer>().material.mainTexture = Resources.Load(game_global.Instance.cl_body) as Texture;
        // Both wings take their mesh from the same sel_wing index but their textures from separate
        // names, cl_rwing and cl_lwing, so the two sides can carry different paints.
        transform.FindChild("rwing").GetComponent<MeshFilter>().mesh = rwing_i[game_global.Instance.sel_wing].GetComponent<MeshFilter>().mesh;
        transform.FindChild("rwing").GetComponent<MeshRenderer>().material.mainTexture = Resources.Load(game_global.Instance.cl_rwing) as Texture;
        transform.FindChild("lwing").GetComponent<MeshFilter>().mesh = lwing_i[game_global.Instance.sel_wing].GetComponent<MeshFilter>().mesh;
        transform.FindChild("lwing").GetComponent<MeshRenderer>().material.mainTexture = Resources.Load(game_global.Instance.cl_lwing) as Texture;
        transform.FindChild("engine").GetComponent<MeshFilter>().mesh = engine_i[game_global.Instance.sel_engine].GetComponent<MeshFilter>().mesh;
        transform.FindChild("engine").GetComponent<MeshRenderer>().material.mainTexture = Resources.Load(game_global.Instance.cl_engine) as Texture;
    }
    /// <summary>
    /// Rebuilds the ship like modify_item but takes each part's whole material from its template
    /// instead of loading paint textures, so any paint applied earlier gives way to the template's
    /// look. Calling re_paint afterwards sets the stored paint textures on these new materials.
    /// </summary>
    public void int_itemsetting() {
        if_scale();
        if_position_body();
        if_position_head();
        if_position_engine();
        if_position_wings();
            // As in modify_item, an out-of-range index throws here after the transforms have
            // already been moved.
            transform.FindChild("head").GetComponent<MeshFilter>().mesh = head_i[game_global.Instance.sel_head].GetComponent<MeshFilter>().mesh;
            // The ship's head takes on the template renderer's material, shader and texture
            // included, rather than only a texture as in modify_item.
            transform.FindChild("head").GetComponent<MeshRenderer>().material = head_i[game_global.Instance.sel_head].GetComponent<MeshRenderer>().material;
            transform.FindChild("body").GetComponent<MeshFilter>().mesh = body_i[game_global.Instance.sel_body].GetComponent<MeshFilter>().mesh;
            transform.FindChild("body").GetComponent<MeshRenderer>().material = body_i[game_global.Instance.sel_body].GetComponent<MeshRenderer>().material;
            transform.FindChild("rwing").GetComponent<MeshFilter>().mesh = rwing_i[game_global.Instance.sel_wing].GetComponent<MeshFilter>().mesh;
            transform.FindChild("rwing").GetComponent<MeshRenderer>().material = rwing_i[game_global.Instance.sel_wing].GetComponent<MeshRenderer>().material;
            transform.FindChild("lwing").GetComponent<MeshFilter>().mesh = lwing_i[game_global.Instance.sel_wing].GetComponent<MeshFilter>().mesh;
            transform.FindChild("lwing").GetComponent<MeshRenderer>().material = lwing_i[game_global.Instance.sel_wing].GetComponent<MeshRenderer>().material;
            transform.FindChild("engine").GetComponent<MeshFilter>().mesh = engine_i[game_global.Instance.sel_engine].GetComponent<MeshFilter>().mesh;
            transform.FindChild("engine").GetComponent<MeshRenderer>().material = engine_i[game_global.Instance.sel_engine].GetComponent<MeshRenderer>().material;
    }
    /// <summary>
    /// Sets only the body's local position. Body choice 0 sits at (0, 0.14, -0.02) relative to the
    /// ship; every other value, including ones outside 0 to 4, goes to the origin. Scale comes from
    /// if_scale and is not touched here.
    /// </summary>
    void if_position_body()
    {
        if (game_global.Instance.sel_body == 0)
        {
            transform.FindChild("body").transform.localPosition = new Vector3(0,0.14f,-0.02f);
        }
        else
        {
            transform.FindChild("body").transform.localPosition = new Vector3(0, 0f,0);
        }
    }
    /// <summary>
    /// Places and scales the head from a five-by-five table keyed first on sel_body and then on
    /// sel_head, so the head's spot depends on the chosen body. Each matched branch overwrites the
    /// scale set by if_scale. When either choice is outside 0 to 4 no branch runs, and the head
    /// keeps its previous position with if_scale's scale.
    /// </summary>
    void if_position_head()
    {
        // The outer test picks the row by body and the inner test picks the column by head. For
        // example, sel_body = 2 with sel_head = 3 reaches the branch that sets (0, -0.228, 1.656)
        // at scale 100.
        if (game_global.Instance.sel_body == 0)
        {
            if (game_global.Instance.sel_head == 0)
            {
                transform.FindChild("head").transform.localPosition = new Vector3(0, 0.141f, 1.43f);
                transform.FindChild("head").transform.localScale = new Vector3(100, 100, 100);
            }
            else if (game_global.Instance.sel_head == 1)
            {
                // Example: sel_body = 0 and sel_head = 1 land here, giving position (0.025, 0.045,
                // 1.244) and scale 77, which replaces the 100 that if_scale set.
                transform.FindChild("head").transform.localPosition = new Vector3(0.025f, 0.045f, 1.244f);
                transform.FindChild("head").transform.localScale = new Vector3(77, 77, 77);
            }
            else if (game_global.Instance.sel_head == 2)
            {
                // Head 2 under body 0 uses 159 rather than the 150 that if_scale gives it, while
                // the other bodies use 150. The (0, 0, 0) rotation that if_scale picks for this
                // head is kept, because nothing in this method touches rotation.
                transform.FindChild("head").transform.localPosition = new Vector3(0.032f, 0.175f, 1.329f);
                transform.FindChild("head").transform.localScale = new Vector3(159, 159, 159);
            }
            else if (game_global.Instance.sel_head == 3)
            {
                // On every body, heads 3 and 4 get a larger z than heads 0 to 2: here 1.8 against
                // at most 1.43.
                transform.FindChild("head").transform.localPosition = new Vector3(0.02f, -0.06f, 1.8f);
                transform.FindChild("head").transform.localScale = new Vector3(100, 100, 100);
            }
            else if (game_global.Instance.sel_head == 4)
            {
                transform.FindChild("head").transform.localPosition = new Vector3(0.029f, -0.13f, 1.805f);
                transform.FindChild("head").transform.localScale = new Vector3(100, 100, 100);
            }
        }
        else if (game_global.Instance.sel_body == 1)
        {
            // Body 1 and the bodies after it place every head at x = 0, whereas body 0 gives heads
            // 1 to 4 small sideways offsets such as 0.025.
            if (game_global.Instance.sel_head == 0)
            {
                transform.FindChild("head").transform.localPosition = new Vector3(0, 0.128f, 1.43f);
                transform.FindChild("head").transform.localScale = new Vector3(100, 100, 100);
            }
            else if (game_global.Instance.sel_head == 1)
            {
                transform.FindChild("head").transform.localPosition = new Vector3(0, 0.117f, 1.332f);
                transform.FindChild("head").transform.localScale = new Vector3(100, 100, 100);
            }
            else if (game_global.Instance.sel_head == 2)
            {
                transform.FindChild("head").transform.localPosition = new Vector3(0, 0.117f, 1.332f);
                transform.FindChild("head").transform.localScale = new Vector3(150, 150, 150);
            }
            else if (game_global.Instance.sel_head == 3)
            {
                transform.FindChild("head").transform.localPosition = new Vector3(0, 0.02f, 1.82f);
                transform.FindChild("head").transform.localScale = new Vector3(100, 100, 100);
            }
            else if (game_global.Instance.sel_head == 4)
            {
                transform.FindChild("head").transform.localPosition = new Vector3(0, -0.102f, 1.827f);
                transform.FindChild("head").transform.localScale = new Vector3(100, 100, 100);
            }
        }
        else if (game_global.Instance.sel_body == 2)
        {
            if (game_global.Instance.sel_head == 0)
            {
                transform.FindChild("head").transform.localPosition = new Vector3(0, -0.014f, 1.291f);
                transform.FindChild("head").transform.localScale = new Vector3(100, 100, 100);
            }
            else if (game_global.Instance.sel_head == 1)
            {
                // Head 1 is shrunk to 71 under bodies 2 and 3 and to 75 under body 4, while body 1
                // leaves it at 100.
                transform.FindChild("head").transform.localPosition = new Vector3(0, 0.0151f, 1.094f);
                transform.FindChild("head").transform.localScale = new Vector3(71, 71, 71);
            }
            else if (game_global.Instance.sel_head == 2)
            {
                transform.FindChild("head").transform.localPosition = new Vector3(0, 0.034f, 1.173f);
                transform.FindChild("head").transform.localScale = new Vector3(150, 150, 150);
            }
            else if (game_global.Instance.sel_head == 3)
            {
                transform.FindChild("head").transform.localPosition = new Vector3(0, -0.228f, 1.656f);
                transform.FindChild("head").transform.localScale = new Vector3(100, 100, 100);
            }
            else if (game_global.Instance.sel_head == 4)
            {
                transform.FindChild("head").transform.localPosition = new Vector3(0, -0.24f, 1.641f);
                // Head 4 is slightly shrunk under bodies 2 and 3, to 97 and 96, and stays at 100
                // elsewhere.
                transform.FindChild("head").transform.localScale = new Vector3(97, 97, 97);
            }
        }
        else if (game_global.Instance.sel_body == 3)
        {
            if (game_global.Instance.sel_head == 0)
            {
                transform.FindChild("head").transform.localPosition = new Vector3(0, 0.058f, 1.191f);
                transform.FindChild("head").transform.localScale = new Vector3(100, 100, 100);
            }
            else if (game_global.Instance.sel_head == 1)
            {
                transform.FindChild("head").transform.localPosition = new Vector3(0, 0.085f, 0.994f);
                transform.FindChild("head").transform.localScale = new Vector3(71, 71, 71);
            }
            else if (game_global.Instance.sel_head == 2)
            {
                transform.FindChild("head").transform.localPosition = new Vector3(0, 0.01f, 1.073f);
                transform.FindChild("head").transform.localScale = new Vector3(150, 150, 150);
            }
            else if (game_global.Instance.sel_head == 3)
            {
                transform.FindChild("head").transform.localPosition = new Vector3(0, -0.314f, 1.556f);
                transform.FindChild("head").transform.localScale = new Vector3(100, 100, 100);
            }
            else if (game_global.Instance.sel_head == 4)
            {
                transform.FindChild("head").transform.localPosition = new Vector3(0, -0.288f, 1.533f);
                transform.FindChild("head").transform.localScale = new Vector3(96, 96, 96);
            }
        }
        else if (game_global.Instance.sel_body == 4)
        {
            if (game_global.Instance.sel_head == 0)
            {
                // Each body row holds its own five head cases. Supporting another body value
                // therefore takes a full block here and matching blocks in if_position_engine and
                // if_position_wings.
                transform.FindChild("head").transform.localPosition = new Vector3(0, 0.14f, 1.201f);
                transform.FindChild("head").transform.localScale = new Vector3(100, 100, 100);
            }
            else if (game_global.Instance.sel_head == 1)
            {
                transform.FindChild("head").transform.localPosition = new Vector3(0, -0.015f, 1.012f);
                transform.FindChild("head").transform.localScale = new Vector3(75, 75, 75);
            }
            else if (game_global.Instance.sel_head == 2)
            {
                transform.FindChild("head").transform.localPosition = new Vector3(0, 0.185f, 1.083f);
                transform.FindChild("head").transform.localScale = new Vector3(150, 150, 150);
            }
            else if (game_global.Instance.sel_head == 3)
            {
                transform.FindChild("head").transform.localPosition = new Vector3(0, -0.074f, 1.566f);
                transform.FindChild("head").transform.localScale = new Vector3(100, 100, 100);
            }
            else if (game_global.Instance.sel_head == 4)
            {
                transform.FindChild("head").transform.localPosition = new Vector3(0, -0.086f, 1.573f);
                transform.FindChild("head").transform.localScale = new Vector3(100, 100, 100);
            }
        }
    }
    /// <summary>
    /// Sets default scales and the head's rotation from the part choices: index 2 of any part gets
    /// 150 and every other value gets 100. In modify_item and int_itemsetting, only the body scale
    /// and head rotation from here are never overwritten; the head, wing and engine scales stand
    /// only when the position methods find no matching branch.
    /// </summary>
    void if_scale()
    {
        // Head 2 is the only head left unrotated. Every other head value, out-of-range ones
        // included, is turned -90 degrees about the local x axis.
        if (game_global.Instance.sel_head == 2)
        {
            transform.FindChild("head").transform.localScale = new Vector3(150, 150, 150);
            transform.FindChild("head").transform.localRotation = Quaternion.Euler(0, 0, 0);
        }
        else
        {
            transform.FindChild("head").transform.localScale = new Vector3(100, 100, 100);
            transform.FindChild("head").transform.localRotation = Quaternion.Euler(-90, 0, 0);
        }
        // Body 2 is the only body scaled to 150. This is the lasting body scale, because
        // if_position_body sets position only.
        if (game_global.Instance.sel_body == 2)
        {
            transform.FindChild("body").transform.localScale = new Vector3(150, 150, 150);
        }
        else
        {
            transform.FindChild("body").transform.localScale = new Vector3(100, 100, 100);
        }
        // Both wings are scaled together from the single sel_wing value.
        if (game_global.Instance.sel_wing == 2)
        {
            transform.FindChild("rwing").transform.localScale = new Vector3(150, 150, 150);
            transform.FindChild("lwing").transform.localScale = new Vector3(150, 150, 150);
        }
        else
        {
            transform.FindChild("rwing").transform.localScale = new Vector3(100, 100, 100);
            transform.FindChild("lwing").transform.localScale = new Vector3(100, 100, 100);
        }
        // Engine rotation is not set here; if_position_engine sets it at its own start.
        if (game_global.Instance.sel_engine == 2)
        {
            transform.FindChild("engine").transform.localScale = new Vector3(150, 150, 150);
        }
        else
        {
            transform.FindChild("engine").transform.localScale = new Vector3(100, 100, 100);
        }
    }
    /// <summary>
    /// Places, scales and rotates the engine from a table keyed on sel_body and then sel_engine, in
    /// the same layout as if_position_head. Out-of-range choices match nothing, leaving the
    /// engine's previous position with if_scale's scale and the reset rotation.
    /// </summary>
    void if_position_engine()
    {
        // Resetting to -90 about x before the lookup means an earlier engine-4 flip does not carry
        // over when a different engine or body is chosen.
        transform.FindChild("engine").transform.localRotation = Quaternion.Euler(-90, 0, 0);

        // Example: sel_body = 2 and sel_engine = 0 set (0, 0, -1.164) at scale 80 and keep the -90
        // rotation. Every engine z in this table is negative, the opposite side of the origin from
        // the heads, whose z values are all positive.
        if (game_global.Instance.sel_body == 0)
        {
            if (game_global.Instance.sel_engine == 0)
            {
                transform.FindChild("engine").transform.localPosition = new Vector3(0, 0.02f, -0.81f);
                transform.FindChild("engine").transform.localScale = new Vector3(100, 100, 100);
            }
            else if (game_global.Instance.sel_engine == 1)
            {
                transform.FindChild("engine").transform.localPosition = new Vector3(0, 0.069f, -0.604f);
                transform.FindChild("engine").transform.localScale = new Vector3(71, 71, 71);
            }
            else if (game_global.Instance.sel_engine == 2)
            {
                // Engines 2 and 3 share this exact position under body 0 and differ only in scale,
                // 140 against 100.
                transform.FindChild("engine").transform.localPosition = new Vector3(0.012f, 0.082f, -0.635f);
                transform.FindChild("engine").transform.localScale = new Vector3(140, 140, 140);
            }
            else if (game_global.Instance.sel_engine == 3)
            {
                transform.FindChild("engine").transform.localPosition = new Vector3(0.012f, 0.082f, -0.635f);
                transform.FindChild("engine").transform.localScale = new Vector3(100, 100, 100);
            }
            else if (game_global.Instance.sel_engine == 4)
            {
                transform.FindChild("engine").transform.localPosition = new Vector3(0.031f, -0.118f, -0.676f);
                transform.FindChild("engine").transform.localScale = new Vector3(100, 100, 100);
                // Engine 4 is flipped to (90, -180, 0) only under bodies 0 and 3. Under bodies 1,
                // 2 and 4 it keeps the -90 reset from the top of the method.
                transform.FindChild("engine").transform.localRotation = Quaternion.Euler(90, -180, 0);
            }
        }
        else if (game_global.Instance.sel_body == 1)
        {
            if (game_global.Instance.sel_engine == 0)
            {
                transform.FindChild("engine").transform.localPosition = new Vector3(0, 0.093f, -1.267f);
                transform.FindChild("engine").transform.localScale = new Vector3(100, 100, 100);
            }
            else if (game_global.Instance.sel_engine == 1)
            {
                transform.FindChild("engine").transform.localPosition = new Vector3(0, -0.008f, -1.188f);
                transform.FindChild("engine").transform.localScale = new Vector3(100, 100, 100);
            }
            else if (game_global.Instance.sel_engine == 2)
            {
                // Engine 2 under body 1 is enlarged to 180, the largest engine scale in the table,
                // overriding if_scale's 150.
                transform.FindChild("engine").transform.localPosition = new Vector3(0, -0.01f, -1.11f);
                transform.FindChild("engine").transform.localScale = new Vector3(180, 180, 180);
            }
            else if (game_global.Instance.sel_engine == 3)
            {
                transform.FindChild("engine").transform.localPosition = new Vector3(0, 0, -1.066f);
                transform.FindChild("engine").transform.localScale = new Vector3(100, 100, 100);
            }
            else if (game_global.Instance.sel_engine == 4)
            {
                // Engine 4 is raised under bodies 1 and 2, to y 0.195 and 0.245, while under
                // bodies 0, 3 and 4 it sits at negative y.
                transform.FindChild("engine").transform.localPosition = new Vector3(0, 0.195f, -1.134f);
                transform.FindChild("engine").transform.localScale = new Vector3(100, 100, 100);
            }
        }
        else if (game_global.Instance.sel_body == 2)
        {
            if (game_global.Instance.sel_engine == 0)
            {
                transform.FindChild("engine").transform.localPosition = new Vector3(0, 0, -1.164f);
                transform.FindChild("engine").transform.localScale = new Vector3(80, 80, 80);
            }
            else if (game_global.Instance.sel_engine == 1)
            {
                transform.FindChild("engine").transform.localPosition = new Vector3(0, 0, -1.063f);
                transform.FindChild("engine").transform.localScale = new Vector3(65, 65, 65);
            }
            else if (game_global.Instance.sel_engine == 2)
            {
                transform.FindChild("engine").transform.localPosition = new Vector3(0, 0, -1.063f);
                transform.FindChild("engine").transform.localScale = new Vector3(150, 150, 150);
            }
            else if (game_global.Instance.sel_engine == 3)
            {
                transform.FindChild("engine").transform.localPosition = new Vector3(0, 0, -1.029f);
                transform.FindChild("engine").transform.localScale = new Vector3(100, 100, 100);
            }
            else if (game_global.Instance.sel_engine == 4)
            {
                transform.FindChild("engine").transform.localPosition = new Vector3(0, 0.245f, -1.097f);
                // This entry scales the axes unequally, 104 by 100 by 70, so this engine is
                // squashed along its local z compared with the others.
                transform.FindChild("engine").transform.localScale = new Vector3(104, 100, 70);
            }
        }
        else if (game_global.Instance.sel_body == 3)
        {
            if (game_global.Instance.sel_engine == 0)
            {
                transform.FindChild("engine").transform.localPosition = new Vector3(0, 0.051f, -1.008f);
                transform.FindChild("engine").transform.localScale = new Vector3(90, 90, 90);
            }
            else if (game_global.Instance.sel_engine == 1)
            {
                transform.FindChild("engine").transform.localPosition = new Vector3(0, 0, -0.888f);
                transform.FindChild("engine").transform.localScale = new Vector3(70, 70, 70);
            }
            else if (game_global.Instance.sel_engine == 2)
            {
                transform.FindChild("engine").transform.localPosition = new Vector3(0, 0, -0.888f);
                transform.FindChild("engine").transform.localScale = new Vector3(150, 150, 150);
            }
            else if (game_global.Instance.sel_engine == 3)
            {
                transform.FindChild("engine").transform.localPosition = new Vector3(0, 0, -0.841f);
                transform.FindChild("engine").transform.localScale = new Vector3(100, 100, 100);
            }
            else if (game_global.Instance.sel_engine == 4)
            {
                transform.FindChild("engine").transform.localPosition = new Vector3(0, -0.165f, -0.887f);
                transform.FindChild("engine").transform.localScale = new Vector3(89, 89, 89);
                transform.FindChild("engine").transform.localRotation = Quaternion.Euler(90, -180, 0);
            }
        }
        else if (game_global.Instance.sel_body == 4)
        {
            if (game_global.Instance.sel_engine == 0)
            {
                transform.FindChild("engine").transform.localPosition = new Vector3(0, 0, -1.12f);
                transform.FindChild("engine").transform.localScale = new Vector3(100, 100, 100);
            }
            else if (game_global.Instance.sel_engine == 1)
            {
                // Under body 4, engines 1 and 2 sit lower than the body's other engines, at y
                // -0.247 and -0.226.
                transform.FindChild("engine").transform.localPosition = new Vector3(0, -0.247f, -0.97f);
                transform.FindChild("engine").transform.localScale = new Vector3(73, 73, 73);
            }
            else if (game_global.Instance.sel_engine == 2)
            {
                transform.FindChild("engine").transform.localPosition = new Vector3(0, -0.226f, -0.917f);
                transform.FindChild("engine").transform.localScale = new Vector3(140, 140, 140);
            }
            else if (game_global.Instance.sel_engine == 3)
            {
                transform.FindChild("engine").transform.localPosition = new Vector3(0, 0.057f, -0.921f);
                transform.FindChild("engine").transform.localScale = new Vector3(100, 100, 100);
            }
            else if (game_global.Instance.sel_engine == 4)
            {
                transform.FindChild("engine").transform.localPosition = new Vector3(0, -0.144f, -0.883f);
                transform.FindChild("engine").transform.localScale = new Vector3(100, 100, 100);
            }
        }
    }
    /// <summary>
    /// Places and scales both wings from a table keyed on sel_body and then sel_wing. In every
    /// branch the two wings share y, z and scale, and their x offsets carry opposite signs so they
    /// sit on either side of the body. Out-of-range choices match nothing and leave the wings where
    /// they were with if_scale's scale.
    /// </summary>
    void if_position_wings()
    {
        if (game_global.Instance.sel_body == 0)
        {
            if (game_global.Instance.sel_wing == 0)
            {
                // Under body 0 the left x offsets are smaller in magnitude than the right ones for
                // wings 0 to 3, for example 1.16 against -1.09 here. Wing 4 uses 1.374 on both
                // sides, and bodies 1 to 4 use exactly mirrored values.
                transform.FindChild("rwing").transform.localPosition = new Vector3(1.16f, 0.02f, 0.03f);
                transform.FindChild("rwing").transform.localScale = new Vector3(100, 100, 100);
                transform.FindChild("lwing").transform.localPosition = new Vector3(-1.09f, 0.02f, 0.03f);
                transform.FindChild("lwing").transform.localScale = new Vector3(100, 100, 100);
            }
            else if (game_global.Instance.sel_wing == 1)
            {
                transform.FindChild("rwing").transform.localPosition = new Vector3(1.14f, 0.04f, 0.07f);
                transform.FindChild("rwing").transform.localScale = new Vector3(70, 70, 70);
                transform.FindChild("lwing").transform.localPosition = new Vector3(-1.076f, 0.04f, 0.07f);
                transform.FindChild("lwing").transform.localScale = new Vector3(70, 70, 70);
            }
            else if (game_global.Instance.sel_wing == 2)
            {
                // Wing 2 under body 0 uses 127 rather than if_scale's 150; as in every branch
                // here, the table value replaces that default.
                transform.FindChild("rwing").transform.localPosition = new Vector3(0.952f, 0.121f, 0.255f);
                transform.FindChild("rwing").transform.localScale = new Vector3(127, 127, 127);
                transform.FindChild("lwing").transform.localPosition = new Vector3(-0.888f, 0.121f, 0.255f);
                transform.FindChild("lwing").transform.localScale = new Vector3(127, 127, 127);
            }
            else if (game_global.Instance.sel_wing == 3)
            {
                transform.FindChild("rwing").transform.localPosition = new Vector3(1.51f, 0.121f, 0.255f);
                transform.FindChild("rwing").transform.localScale = new Vector3(100, 100, 100);
                transform.FindChild("lwing").transform.localPosition = new Vector3(-1.448f, 0.121f, 0.255f);
                transform.FindChild("lwing").transform.localScale = new Vector3(100, 100, 100);
            }
            else if (game_global.Instance.sel_wing == 4)
            {
                transform.FindChild("rwing").transform.localPosition = new Vector3(1.374f, -0.039f, 0.216f);
                transform.FindChild("rwing").transform.localScale = new Vector3(94, 94, 94);
                transform.FindChild("lwing").transform.localPosition = new Vector3(-1.374f, -0.039f, 0.216f);
                transform.FindChild("lwing").transform.localScale = new Vector3(94, 94, 94);
            }
        }
        else if (game_global.Instance.sel_body == 1)
        {
            // Body 1 keeps all wings at scale 100 except wing 3, which departs from it on x alone.
            if (game_global.Instance.sel_wing == 0)
            {
                transform.FindChild("rwing").transform.localPosition = new Vector3(1.366f, 0, 0f);
                transform.FindChild("rwing").transform.localScale = new Vector3(100, 100, 100);
                transform.FindChild("lwing").transform.localPosition = new Vector3(-1.366f, 0, 0f);
                transform.FindChild("lwing").transform.localScale = new Vector3(100, 100, 100);
            }
            else if (game_global.Instance.sel_wing == 1)
            {
                transform.FindChild("rwing").transform.localPosition = new Vector3(1.498f, 0, -0.151f);
                transform.FindChild("rwing").transform.localScale = new Vector3(100, 100, 100);
                transform.FindChild("lwing").transform.localPosition = new Vector3(-1.498f, 0, -0.151f);
                transform.FindChild("lwing").transform.localScale = new Vector3(100, 100, 100);
            }
            else if (game_global.Instance.sel_wing == 2)
            {
                transform.FindChild("rwing").transform.localPosition = new Vector3(1.126f, 0, -0.064f);
                transform.FindChild("rwing").transform.localScale = new Vector3(100, 100, 100);
                transform.FindChild("lwing").transform.localPosition = new Vector3(-1.126f, 0, -0.064f);
                transform.FindChild("lwing").transform.localScale = new Vector3(100, 100, 100);
            }
            else if (game_global.Instance.sel_wing == 3)
            {
                transform.FindChild("rwing").transform.localPosition = new Vector3(1.5f, 0, -0.42f);
                // Wing 3 under body 1 is narrowed to 70 along local x only, keeping 100 on y and
                // z.
                transform.FindChild("rwing").transform.localScale = new Vector3(70, 100, 100);
                transform.FindChild("lwing").transform.localPosition = new Vector3(-1.5f, 0, -0.42f);
                transform.FindChild("lwing").transform.localScale = new Vector3(70, 100, 100);
            }
            else if (game_global.Instance.sel_wing == 4)
            {
                transform.FindChild("rwing").transform.localPosition = new Vector3(1.683f, -0.032f, -0f);
                transform.FindChild("rwing").transform.localScale = new Vector3(100, 100, 100);
                transform.FindChild("lwing").transform.localPosition = new Vector3(-1.683f, -0.032f, -0f);
                transform.FindChild("lwing").transform.localScale = new Vector3(100, 100, 100);
            }
        }
        else if (game_global.Instance.sel_body == 2)
        {
            if (game_global.Instance.sel_wing == 0)
            {
                transform.FindChild("rwing").transform.localPosition = new Vector3(1.083f, 0, -0.385f);
                transform.FindChild("rwing").transform.localScale = new Vector3(100, 100, 100);
                transform.FindChild("lwing").transform.localPosition = new Vector3(-1.083f, 0, -0.385f);
                transform.FindChild("lwing").transform.localScale = new Vector3(100, 100, 100);
            }
            else if (game_global.Instance.sel_wing == 1)
            {
                transform.FindChild("rwing").transform.localPosition = new Vector3(1.06f, 0, -0.35f);
                transform.FindChild("rwing").transform.localScale = new Vector3(70, 70, 70);
                transform.FindChild("lwing").transform.localPosition = new Vector3(-1.06f, 0, -0.35f);
                transform.FindChild("lwing").transform.localScale = new Vector3(70, 70, 70);
            }
            else if (game_global.Instance.sel_wing == 2)
            {
                transform.FindChild("rwing").transform.localPosition = new Vector3(0.842f, 0, -0.027f);
                transform.FindChild("rwing").transform.localScale = new Vector3(100, 100, 100);
                transform.FindChild("lwing").transform.localPosition = new Vector3(-0.842f, 0, -0.027f);
                transform.FindChild("lwing").transform.localScale = new Vector3(100, 100, 100);
            }
            else if (game_global.Instance.sel_wing == 3)
            {
                transform.FindChild("rwing").transform.localPosition = new Vector3(1.44f, 0, -0.38f);
                transform.FindChild("rwing").transform.localScale = new Vector3(100, 100, 100);
                transform.FindChild("lwing").transform.localPosition = new Vector3(-1.44f, 0, -0.38f);
                transform.FindChild("lwing").transform.localScale = new Vector3(100, 100, 100);
            }
            else if (game_global.Instance.sel_wing == 4)
            {
                transform.FindChild("rwing").transform.localPosition = new Vector3(1.399f, 0.238f, 0.037f);
                transform.FindChild("rwing").transform.localScale = new Vector3(100, 100, 100);
                transform.FindChild("lwing").transform.localPosition = new Vector3(-1.399f, 0.238f, 0.037f);
                transform.FindChild("lwing").transform.localScale = new Vector3(100, 100, 100);
            }
        }
        else if (game_global.Instance.sel_body == 3)
        {
            if (game_global.Instance.sel_wing == 0)
            {
                transform.FindChild("rwing").transform.localPosition = new Vector3(1.085f, -0.053f, -0.197f);
                transform.FindChild("rwing").transform.localScale = new Vector3(100, 100, 100);
                transform.FindChild("lwing").transform.localPosition = new Vector3(-1.085f, -0.053f, -0.197f);
                transform.FindChild("lwing").transform.localScale = new Vector3(100, 100, 100);
            }
            else if (game_global.Instance.sel_wing == 1)
            {
                transform.FindChild("rwing").transform.localPosition = new Vector3(1.07f, 0, -0.16f);
                transform.FindChild("rwing").transform.localScale = new Vector3(70, 70, 70);
                transform.FindChild("lwing").transform.localPosition = new Vector3(-1.07f, 0, -0.16f);
                transform.FindChild("lwing").transform.localScale = new Vector3(70, 70, 70);
            }
            else if (game_global.Instance.sel_wing == 2)
            {
                transform.FindChild("rwing").transform.localPosition = new Vector3(0.846f, 0.06f, 0.015f);
                // Wing 2 under body 3 is stretched to 125 along local y alone.
                transform.FindChild("rwing").transform.localScale = new Vector3(100, 125, 100);
                transform.FindChild("lwing").transform.localPosition = new Vector3(-0.846f, 0.06f, 0.015f);
                transform.FindChild("lwing").transform.localScale = new Vector3(100, 125, 100);
            }
            else if (game_global.Instance.sel_wing == 3)
            {
                transform.FindChild("rwing").transform.localPosition = new Vector3(1.44f, 0, -0.2f);
                transform.FindChild("rwing").transform.localScale = new Vector3(100, 100, 100);
                transform.FindChild("lwing").transform.localPosition = new Vector3(-1.44f, 0, -0.2f);
                transform.FindChild("lwing").transform.localScale = new Vector3(100, 100, 100);
            }
            else if (game_global.Instance.sel_wing == 4)
            {
                transform.FindChild("rwing").transform.localPosition = new Vector3(1.361f, -0.214f, -0.011f);
                transform.FindChild("rwing").transform.localScale = new Vector3(94, 94, 94);
                transform.FindChild("lwing").transform.localPosition = new Vector3(-1.361f, -0.214f, -0.011f);
                transform.FindChild("lwing").transform.localScale = new Vector3(94, 94, 94);
            }
        }
        else if (game_global.Instance.sel_body == 4)
        {

            // Body 4 row, read the same way: for example, sel_wing = 1 puts the wings at x ±1.134,
            // y -0.085, z -0.168, scaled to 80.
            if (game_global.Instance.sel_wing == 0)
            {
                transform.FindChild("rwing").transform.localPosition = new Vector3(1.09f, 0, -0.08f);
                transform.FindChild("rwing").transform.localScale = new Vector3(100, 100, 100);
                transform.FindChild("lwing").transform.localPosition = new Vector3(-1.09f, 0, -0.08f);
                transform.FindChild("lwing").transform.localScale = new Vector3(100, 100, 100);
            }
            else if (game_global.Instance.sel_wing == 1)
            {
                transform.FindChild("rwing").transform.localPosition = new Vector3(1.134f, -0.085f, -0.168f);
                transform.FindChild("rwing").transform.localScale = new Vector3(80, 80, 80);
                transform.FindChild("lwing").transform.localPosition = new Vector3(-1.134f, -0.085f, -0.168f);
                transform.FindChild("lwing").transform.localScale = new Vector3(80, 80, 80);
            }
            else if (game_global.Instance.sel_wing == 2)
            {
                transform.FindChild("rwing").transform.localPosition = new Vector3(0.901f, -0.024f, -0.035f);
                // Across the bodies, wing 2 ranges from 100 to 130 and never keeps the 150 from
                // if_scale while its body is in range.
                transform.FindChild("rwing").transform.localScale = new Vector3(130, 130, 130);
                transform.FindChild("lwing").transform.localPosition = new Vector3(-0.901f, -0.024f, -0.035f);
                transform.FindChild("lwing").transform.localScale = new Vector3(130, 130, 130);
            }
            else if (game_global.Instance.sel_wing == 3)
            {
                transform.FindChild("rwing").transform.localPosition = new Vector3(1.46f, 0.064f, -0.27f);
                transform.FindChild("rwing").transform.localScale = new Vector3(100, 100, 100);
                transform.FindChild("lwing").transform.localPosition = new Vector3(-1.46f, 0.064f, -0.27f);
                transform.FindChild("lwing").transform.localScale = new Vector3(100, 100, 100);
            }
            else if (game_global.Instance.sel_wing == 4)
            {
                transform.FindChild("rwing").transform.localPosition = new Vector3(1.419f, -0.015f, -0.053f);
                transform.FindChild("rwing").transform.localScale = new Vector3(100, 100, 100);
                transform.FindChild("lwing").transform.localPosition = new Vector3(-1.419f, -0.015f, -0.053f);
                transform.FindChild("lwing").transform.localScale = new Vector3(100, 100, 100);
            }
        }
    }
    /// <summary>
    /// Reloads the texture of one part group after its paint name changes: 1 is the head, 2 the
    /// body, 3 both wings together, 4 the engine. Any other value, 0 included, changes nothing, and
    /// meshes, materials and transforms are left as they are.
    /// </summary>
    public void recive_paint(int part)
    {
        if (part == 1)
        {
            transform.FindChild("head").GetComponent<MeshRenderer>().material.mainTexture = Resources.Load(game_global.Instance.cl_head) as Texture;
        }
        else if (part == 2)
        {
            transform.FindChild("body").GetComponent<MeshRenderer>().material.mainTexture = Resources.Load(game_global.Instance.cl_body) as Texture;
        }
        else if (part == 3)
        {
            // The wings share one part code, but each side reads its own name, so part 3 reloads
            // two textures that may differ.
            transform.FindChild("rwing").GetComponent<MeshRenderer>().material.mainTexture = Resources.Load(game_global.Instance.cl_rwing) as Texture;
            transform.FindChild("lwing").GetComponent<MeshRenderer>().material.mainTexture = Resources.Load(game_global.Instance.cl_lwing) as Texture;
        }
        else if (part == 4)
        {
            transform.FindChild("engine").GetComponent<MeshRenderer>().material.mainTexture = Resources.Load(game_global.Instance.cl_engine) as Texture;
        }
    }
     /// <summary>
     /// Reloads all five textures from the stored paint names in one pass, the same texture steps
     /// that close modify_item, without touching meshes or transforms. Each part needs a
     /// MeshRenderer, and a name that loads nothing leaves that part with no main texture.
     /// </summary>
     public void re_paint()
    {
        transform.FindChild("head").GetComponent<MeshRenderer>().material.mainTexture = Resources.Load(game_global.Instance.cl_head) as Texture;
        transform.FindChild("body").GetComponent<MeshRenderer>().material.mainTexture = Resources.Load(game_global.Instance.cl_body) as Texture;
        transform.FindChild("rwing").GetComponent<MeshRenderer>().material.mainTexture = Resources.Load(game_global.Instance.cl_rwing) as Texture;
        transform.FindChild("lwing").GetComponent<MeshRenderer>().material.mainTexture = Resources.Load(game_global.Instance.cl_lwing) as Texture;
        transform.FindChild("engine").GetComponent<MeshRenderer>().material.mainTexture = Resources.Load(game_global.Instance.cl_engine) as Texture;
    }
}
