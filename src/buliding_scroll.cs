/*
 * Runs the ship-building screen, where the player steps through four part slots and, within each
 * slot, through its variants and paint textures. Selection state lives in game_global.Instance
 * (sel_* indices, cl_* texture paths, max_i_* limits) and is mirrored here in 1-based counters.
 * Changing slot or variant replaces the single displayed model under center_t, sizes it through
 * center_scale, reloads its texture from Resources, and then refreshes the bulidng_infor panel and
 * the counter label. Variant steps animate the new model in from left_t or right_t with LeanTween
 * and notify modify_ship_able, and the Animator is attached when the grow tween completes, through
 * a callback hooked up in Update. Paint buttons build a Resources path from paint_item plus a
 * colour suffix, flame buttons recolour the engine particle systems, and restart_sc sets the
 * counters and creates the first model, so it is the entry point for the screen.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the ship-building screen. temp_part selects the part being edited: 1 = head, 2 = body, 3
/// = wing, 4 = engine. The *_now counters are 1-based. The matching game_global.Instance sel_* fields
/// are 0-based, so head_now is always sel_head + 1.
/// </summary>
public class buliding_scroll : MonoBehaviour
{
    /// <summary>
    /// Per-variant size factor chosen by center_scale; models are scaled to variation_temp * 960 on
    /// every axis, so a factor of 7 gives 6720.
    /// </summary>
    public float variation_temp = 1f;

    /// <summary>
    /// Panel of flame-colour buttons; click_particle_open shows it and click_paint_open hides it,
    /// always the reverse of paint_obj.
    /// </summary>
    public GameObject particle_obj;
    /// <summary>
    /// Holds one child per engine variant, addressed by sel_engine, whose ParticleSystems are
    /// toggled and recoloured when the engine or flame colour changes.
    /// </summary>
    public GameObject engine_par;
    /// <summary>
    /// Paint button container; restart_sc activates its children 0 through point.
    /// </summary>
    public GameObject paint_obj;
    /// <summary>
    /// shipp_bot and enginepp_bot are only switched on, by restart_sc, when sp_event[13] is set.
    /// </summary>
    public GameObject shipp_bot;
    public GameObject enginepp_bot;
    public float trans_scale = 0.12f;

    /// <summary>
    /// Controllers attached by animay according to temp_part, one per part slot.
    /// </summary>
    public RuntimeAnimatorController a_body;
    public RuntimeAnimatorController a_head;
    public RuntimeAnimatorController a_wing;
    public RuntimeAnimatorController a_engine;
    /// <summary>
    /// Current slot, kept in 1..4 by part_left_c and part_right_c; restart_sc resets it to 1.
    /// </summary>
    int temp_part = 1;
    /// <summary>
    /// Resources path for a paint texture; paint_item resets it to the folder prefix and re_paint
    /// appends get_paint_name to it.
    /// </summary>
    string variation_name = "variation/";
    string get_paint_name;
    /// <summary>
    /// Id of the grow tween on the newly spawned model; its descriptor is stored in anim_turn_temp
    /// so Update can hook the Animator setup to its completion.
    /// </summary>
    int scale_tween_id;
    LTDescr anim_turn_temp;

    /// <summary>
    /// Receives SendMessage calls: modify_item after a variant step, and recive_paint with the slot
    /// number after a repaint.
    /// </summary>
    public GameObject modify_ship_able;

    //now
    int head_now = 1;
    int body_now = 1;
    int engine_now = 1;
    int wing_now = 1;

    /// <summary>
    /// Model currently displayed as a child of center_t; each slot or variant change creates its
    /// replacement before destroying it.
    /// </summary>
    GameObject ower_it;
    /// <summary>
    /// Spawn anchors: a variant stepped left starts at left_t and one stepped right starts at
    /// right_t, and both are reparented to center_t.
    /// </summary>
    public GameObject left_t;
    public GameObject center_t;
    public GameObject right_t;

    /// <summary>
    /// Prefabs for each slot, indexed by the 0-based sel_* value, so entry head_now - 1 is the head
    /// on screen.
    /// </summary>
    public GameObject[] head_item;
    public GameObject[] body_item;
    public GameObject[] wing_item;
    public GameObject[] engine_item;
    /// <summary>
    /// Names the current slot, e.g. font_wing for slot 3.
    /// </summary>
    public UISprite part;
    /// <summary>
    /// Shows achievement_button_shipcolor or achievement_button_flamecolor to match the open colour
    /// panel.
    /// </summary>
    public UISprite paintname;
    /// <summary>
    /// Shows current / maximum variant, written by change_point.
    /// </summary>
    public UILabel pointerlabel;
    void Start()
    {
    }
    /// <summary>
    /// Rebuilds the screen from game_global: counters from sel_*, the slot back to head, and the
    /// head model at the size center_scale picks for sel_head.
    /// </summary>
    public void restart_sc()
    {
        head_now = game_global.Instance.sel_head + 1;
        body_now = game_global.Instance.sel_body + 1;
        wing_now = game_global.Instance.sel_wing + 1;
        engine_now = game_global.Instance.sel_engine + 1;
        temp_part = 1;
        part.spriteName = "font_head";
        center_scale();
        // Removes any model left under center_t before the new head is added; Unity carries out
        // Destroy at the end of the frame, so the old child still exists until then.
        if (center_t.transform.childCount != 0)
        {
            Destroy(center_t.transform.GetChild(0).gameObject);
        }
        ower_it = (GameObject)Instantiate(head_item[game_global.Instance.sel_head], center_t.transform.position, center_t.transform.rotation);
        ower_it.transform.parent = center_t.transform;
        // The factor comes from center_scale; e.g. sel_head = 1 gives 5.93 * 960 = 5692.8 on each
        // axis.
        ower_it.transform.localScale = new Vector3(variation_temp * 960f, variation_temp * 960f, variation_temp * 960f);
        ower_it.GetComponent<MeshRenderer>().material.mainTexture = Resources.Load(game_global.Instance.cl_head) as Texture;
        // The Animator is attached at once here, because no grow tween runs on this path.
        animay();

        GetComponent<bulidng_infor>().rf_infor(temp_part);

        // The bound is inclusive, so point + 1 paint buttons are shown. For example,
        // point = 2 shows children 0, 1 and 2.
        for (int i = 0; i <= game_global.Instance.point; i++)
        {
            paint_obj.transform.GetChild(i).gameObject.SetActive(true);
        }
        // Event flag 13 unlocks the ship and engine colour buttons, and the panel title switches
        // to ship colour.
        if (game_global.Instance.sp_event[13])
        {
            shipp_bot.SetActive(true);
            enginepp_bot.SetActive(true);
            paintname.spriteName = "achievement_button_shipcolor";
        }
        // Label for the head slot, since temp_part was just reset to 1.
        change_point();
    }
    // Update is called once per frame
    void Update()
    {
        // able_right_item and able_left_item leave the grow tween's descriptor here. On the next
        // frame, animay is attached as its completion callback with a linear ease, and the field
        // is cleared so the hook is added only once per step.
        if (anim_turn_temp != null)
        {
            anim_turn_temp.setOnComplete(animay).setEase(LeanTweenType.linear);
            anim_turn_temp = null;
        }
    }

    /// <summary>
    /// Adds a fresh Animator to ower_it and gives it the controller for temp_part; a temp_part
    /// outside 1..4 leaves it without a controller. Each call adds another component, so it relies
    /// on ower_it being a newly created model.
    /// </summary>
    void animay()
    {

        ower_it.AddComponent<Animator>();
        if (temp_part == 1)
        {
            ower_it.GetComponent<Animator>().runtimeAnimatorController = a_head;
        }
        else if (temp_part == 2)
        {
            ower_it.GetComponent<Animator>().runtimeAnimatorController = a_body;
        }
        else if (temp_part == 3)
        {
            ower_it.GetComponent<Animator>().runtimeAnimatorController = a_wing;
        }
        else if (temp_part == 4)
        {
            ower_it.GetComponent<Animator>().runtimeAnimatorController = a_engine;
        }
    }
    /// <summary>
    /// Swaps the displayed model for the variant held by the new slot's counter, without tweening.
    /// center_scale runs first, so the size comes from the new slot's sel_* value; callers keep
    /// temp_part in 1..4, so temp is always assigned before use.
    /// </summary>
    private void refresh_part()
    {
        GameObject temp = null;
        center_scale();
        if (temp_part == 1)
        {
            part.spriteName = "font_head";
            temp = (GameObject)Instantiate(head_item[head_now - 1], center_t.transform.position, center_t.transform.rotation);
            temp.GetComponent<MeshRenderer>().material.mainTexture = Resources.Load(game_global.Instance.cl_head) as Texture;
        }
        else if (temp_part == 2)
        {
            part.spriteName = "font_body";
            temp = (GameObject)Instantiate(body_item[body_now - 1], center_t.transform.position, center_t.transform.rotation);
            temp.GetComponent<MeshRenderer>().material.mainTexture = Resources.Load(game_global.Instance.cl_body) as Texture;
        }
        else if (temp_part == 3)
        {
            part.spriteName = "font_wing";
            temp = (GameObject)Instantiate(wing_item[wing_now - 1], center_t.transform.position, center_t.transform.rotation);
            // Wings are shown with the left-wing texture; cl_rwing changes only when painting or
            // stepping variants.
            temp.GetComponent<MeshRenderer>().material.mainTexture = Resources.Load(game_global.Instance.cl_lwing) as Texture;
        }
        else if (temp_part == 4)
        {
            part.spriteName = "font_engine";
            temp = (GameObject)Instantiate(engine_item[engine_now - 1], center_t.transform.position, center_t.transform.rotation);
            temp.GetComponent<MeshRenderer>().material.mainTexture = Resources.Load(game_global.Instance.cl_engine) as Texture;
        }
        temp.transform.parent = center_t.transform;
        temp.transform.localScale = new Vector3(variation_temp * 960f, variation_temp * 960f, variation_temp * 960f);

        // The old model is destroyed only after the new one is parented and scaled.
        Destroy(ower_it);
        ower_it = temp;
        animay();
        GetComponent<bulidng_infor>().rf_infor(temp_part);
        change_point();
    }
    /// <summary>
    /// Moves one slot forward, stopping at the engine slot (4).
    /// </summary>
    public void part_right_c()
    {
        if (temp_part < 4)
        {
            temp_part = temp_part + 1;
            refresh_part();
        }
    }
    /// <summary>
    /// Moves one slot back, stopping at the head slot (1).
    /// </summary>
    public void part_left_c()
    {
        if (temp_part > 1)
        {
            temp_part = temp_part - 1;
            refresh_part();
        }
    }
    /// <summary>
    /// Steps right only while the 1-based counter is below the slot's max_i_* limit; e.g. with
    /// max_i_body = 3, body_now can go 1, 2, 3 and no further. Any temp_part other than 1 to 3 is
    /// treated as the engine.
    /// </summary>
    public void item_right_c()
    {
        int a;
        int b;
        if (temp_part == 1)
        {
            a = head_now;
            b = game_global.Instance.max_i_head;
        }
        else if (temp_part == 2)
        {
            a = body_now;
            b = game_global.Instance.max_i_body;
        }
        else if (temp_part == 3)
        {
            a = wing_now;
            b = game_global.Instance.max_i_wing;
        }
        else
        {
            a = engine_now;
            b = game_global.Instance.max_i_engine;
        }
        if (a < b)
        {
            able_right_item(a, temp_part);
        }
    }
    /// <summary>
    /// Changes the variant digit in a texture path by one. Paths start with variation/s# (12
    /// characters), so index 12 holds the digit: up on variation/s#2_head_c#1 gives
    /// variation/s#3_head_c#1, with the colour suffix kept.
    /// </summary>
    private string trans_string(bool up,string target)
    {
        // Only one character is parsed, so the variant number must be a single digit.
        int temp_int = int.Parse(target.Substring(12, 1));

        string tempstring = target.Substring(0, 12);
        if (up)
        {
            temp_int++;
        }
        else
        {
            temp_int--;
        }
        tempstring = tempstring + (temp_int.ToString()) + target.Substring(13, target.Length - 13);
        return tempstring;
    }
    /// <summary>
    /// Shows the next variant of part_kind. next is the current 1-based counter, which equals the
    /// 0-based index of the following prefab: with head_now = 2, head_item[2] is spawned and
    /// head_now becomes 3. The counter, sel_* and the cl_* path all move up together, which keeps
    /// each counter equal to its sel_* plus one.
    /// </summary>
    private void able_right_item(int next, int part_kind)
    {
        GameObject temp;
        if (part_kind == 1)
        {
            temp = (GameObject)Instantiate(head_item[next], right_t.transform.position, right_t.transform.rotation);
            temp.transform.parent = center_t.transform;
            head_now++;
            game_global.Instance.cl_head = trans_string(true, game_global.Instance.cl_head);
            temp.GetComponent<MeshRenderer>().material.mainTexture = Resources.Load(game_global.Instance.cl_head) as Texture;
            game_global.Instance.sel_head++;
        }
        else if (part_kind == 2)
        {
            temp = (GameObject)Instantiate(body_item[next], right_t.transform.position, right_t.transform.rotation);
            temp.transform.parent = center_t.transform;
            body_now++;
            game_global.Instance.cl_body = trans_string(true, game_global.Instance.cl_body);
            temp.GetComponent<MeshRenderer>().material.mainTexture = Resources.Load(game_global.Instance.cl_body) as Texture;
            game_global.Instance.sel_body++;
        }
        else if (part_kind == 3)
        {
            temp = (GameObject)Instantiate(wing_item[next], right_t.transform.position, right_t.transform.rotation);
            temp.transform.parent = center_t.transform;
            game_global.Instance.sel_wing++;
            // Both wing paths are stepped, so the left and right textures stay on the same
            // variant.
            game_global.Instance.cl_lwing = trans_string(true, game_global.Instance.cl_lwing);
            game_global.Instance.cl_rwing = trans_string(true, game_global.Instance.cl_rwing);
            temp.GetComponent<MeshRenderer>().material.mainTexture = Resources.Load(game_global.Instance.cl_lwing) as Texture;
            wing_now++;
        }
        else //engine
        {
            temp = (GameObject)Instantiate(engine_item[next], right_t.transform.position, right_t.transform.rotation);
            temp.transform.parent = center_t.transform;
            game_global.Instance.sel_engine++;
            game_global.Instance.cl_engine = trans_string(true, game_global.Instance.cl_engine);
            temp.GetComponent<MeshRenderer>().material.mainTexture = Resources.Load(game_global.Instance.cl_engine) as Texture;
            engine_now++;
            // With event 13, only the engine_par child matching the new sel_engine stays active,
            // recoloured from particle_return; the children must be ordered like the engine
            // variants.
            if (game_global.Instance.sp_event[13])
            {
                for (int i = 0; i < engine_par.transform.childCount; i++)
                {
                    engine_par.transform.GetChild(i).gameObject.SetActive(false);
                }
                engine_par.transform.GetChild(game_global.Instance.sel_engine).gameObject.SetActive(true);
                ParticleSystem[] temppar = engine_par.transform.GetChild(game_global.Instance.sel_engine).GetComponentsInChildren<ParticleSystem>();
                for (int i = 0; i < temppar.Length; i++)
                {
                    temppar[i].startColor = game_global.Instance.particle_return();
                }

            }
        }
        // Runs after sel_* was incremented, so the size matches the new variant.
        center_scale();
        // The new model grows from zero to full size in 0.2 s while sliding on local X from 119 to
        // 0 in 0.1 s; the grow tween's descriptor is kept for Update.
        scale_tween_id = LeanTween.scale(temp, new Vector3(variation_temp * 960f, variation_temp * 960f, variation_temp * 960f), 0.2f).setFrom(new Vector3(0f, 0f, 0f)).id;
        LeanTween.moveLocalX(temp, 0f, 0.1f).setFrom(119f);
        anim_turn_temp = LeanTween.descr(scale_tween_id);

        LeanTween.scale(ower_it, new Vector3(0f, 0f, 0f), 0.2f);
        LeanTween.moveLocalX(ower_it, -0.15f, 0.1f).setFrom(0f);

        Destroy(ower_it);
        ower_it = temp;
        // SendMessage calls modify_item by name on the components of modify_ship_able, telling
        // them the selection changed.
        modify_ship_able.SendMessage("modify_item");
        GetComponent<bulidng_infor>().rf_infor(temp_part);
        change_point();
    }
    // what part now and return
    public void item_left_c()
    {
        int a;
        if (temp_part == 1)
        {
            a = head_now;
        }
        else if (temp_part == 2)
        {
            a = body_now;
        }
        else if (temp_part == 3)
        {
            a = wing_now;
        }
        else
        {
            a = engine_now;
        }
        if (a > 1)
        {
            able_left_item(a, temp_part);
        }
    }
    /// <summary>
    /// Mirror of able_right_item: the prefab at counter - 2 is the previous variant, e.g. head_now
    /// = 3 spawns head_item[1] and head_now becomes 2. Paths, sel_* and counters all move down by
    /// one.
    /// </summary>
    private void able_left_item(int a, int part_kind)
    {
        GameObject temp;
        if (part_kind == 1)
        {
            temp = (GameObject)Instantiate(head_item[head_now - 2], left_t.transform.position, left_t.transform.rotation);
            temp.transform.parent = center_t.transform;
            head_now--;
            game_global.Instance.cl_head = trans_string(false, game_global.Instance.cl_head);
            temp.GetComponent<MeshRenderer>().material.mainTexture = Resources.Load(game_global.Instance.cl_head) as Texture;
            game_global.Instance.sel_head--;
        }
        else if (part_kind == 2)
        {
            temp = (GameObject)Instantiate(body_item[body_now - 2], left_t.transform.position, left_t.transform.rotation);
            temp.transform.parent = center_t.transform;
            game_global.Instance.cl_body = trans_string(false, game_global.Instance.cl_body);
            game_global.Instance.sel_body--;
            temp.GetComponent<MeshRenderer>().material.mainTexture = Resources.Load(game_global.Instance.cl_body) as Texture;
            body_now--;
        }
        else if (part_kind == 3)
        {
            temp = (GameObject)Instantiate(wing_item[wing_now - 2], left_t.transform.position, left_t.transform.rotation);
            temp.transform.parent = center_t.transform;
            game_global.Instance.cl_rwing = trans_string(false, game_global.Instance.cl_rwing);
            game_global.Instance.cl_lwing = trans_string(false, game_global.Instance.cl_lwing);
            temp.GetComponent<MeshRenderer>().material.mainTexture = Resources.Load(game_global.Instance.cl_lwing) as Texture;
            game_global.Instance.sel_wing--;
            wing_now--;
        }
        else //engine
        {
            temp = (GameObject)Instantiate(engine_item[engine_now - 2], left_t.transform.position, left_t.transform.rotation);
            temp.transform.parent = center_t.transform;
            game_global.Instance.cl_engine = trans_string(false, game_global.Instance.cl_engine);
            game_global.Instance.sel_engine--;
            temp.GetComponent<MeshRenderer>().material.mainTexture = Resources.Load(game_global.Instance.cl_engine) as Texture;
            engine_now--;
            if (game_global.Instance.sp_event[13])
            {
                for (int i = 0; i < engine_par.transform.childCount; i++)
                {
                    engine_par.transform.GetChild(i).gameObject.SetActive(false);
                }
                engine_par.transform.GetChild(game_global.Instance.sel_engine).gameObject.SetActive(true);

                ParticleSystem[] temppar = engine_par.transform.GetChild(game_global.Instance.sel_engine).GetComponentsInChildren<ParticleSystem>();
                for (int i = 0; i < temppar.Length; i++)
                {
                    temppar[i].startColor = game_global.Instance.particle_return();
                }

            }
        }
        center_scale();
        scale_tween_id = LeanTween.scale(temp, new Vector3(variation_temp * 960f, variation_temp * 960f, variation_temp * 960f), 0.2f).setFrom(new Vector3(0f, 0f, 0f)).id;
        // Enters from local X -119, the opposite side from a right step.
        LeanTween.moveLocalX(temp, 0f, 0.1f).setFrom(-119f);

        LeanTween.scale(ower_it, new Vector3(0f, 0f, 0f), 0.2f);
        LeanTween.moveLocalX(ower_it, 0.15f, 0.1f).setFrom(0f);
        anim_turn_temp = LeanTween.descr(scale_tween_id);
        Destroy(ower_it);
        ower_it = temp;
        modify_ship_able.SendMessage("modify_item");
        GetComponent<bulidng_infor>().rf_infor(temp_part);
        change_point();
    }
    /// <summary>
    /// Applies the texture at variation/ plus get_paint_name to the displayed model and records it
    /// in the slot's cl_* field. It appends to variation_name, so paint_item must reset that field
    /// first, as every paint handler does.
    /// </summary>
    private void re_paint()
    {
        variation_name = variation_name + get_paint_name;
        if (temp_part == 1)
        {
            center_t.transform.GetChild(0).GetComponent<MeshRenderer>().material.mainTexture = (Resources.Load(variation_name)) as Texture;
            game_global.Instance.cl_head = variation_name;
            modify_ship_able.SendMessage("recive_paint", 1);
        }
        else if (temp_part == 2)
        {
            center_t.transform.GetChild(0).GetComponent<MeshRenderer>().material.mainTexture = (Resources.Load(variation_name)) as Texture;
            game_global.Instance.cl_body = variation_name;
            modify_ship_able.SendMessage("recive_paint", 2);
        }
        else if (temp_part == 3)
        {
            // Wings use two textures, and the side letter goes at index 14, after variation/s#N_:
            // variation/s#2_wing_c#3 becomes variation/s#2_Rwing_c#3 and variation/s#2_Lwing_c#3.
            game_global.Instance.cl_rwing = variation_name.Insert(14, "R");
            game_global.Instance.cl_lwing = variation_name.Insert(14, "L");
            // The displayed model uses the left-wing texture.
            center_t.transform.GetChild(0).GetComponent<MeshRenderer>().material.mainTexture = Resources.Load(variation_name.Insert(14, "L")) as Texture;
            modify_ship_able.SendMessage("recive_paint", 3);
        }
        else if (temp_part == 4)
        {//engine part
            center_t.transform.GetChild(0).GetComponent<MeshRenderer>().material.mainTexture = (Resources.Load(variation_name)) as Texture;
            game_global.Instance.cl_engine = variation_name;
            modify_ship_able.SendMessage("recive_paint", 4);
        }
    }
    /// <summary>
    /// Builds the base paint name "s#" + (1-based variant) + "_part", e.g. "s#3_body" for sel_body =
    /// 2. The c*_c handlers append a colour suffix. not_c uses the base name as is.
    /// </summary>
    public void paint_item()
    {
        // Clears the name left by the previous re_paint, so the path starts from the folder again.
        variation_name = "variation/";
        get_paint_name = "s#";
        if (temp_part == 1)
        {
            get_paint_name = get_paint_name + (game_global.Instance.sel_head + 1).ToString() + "_head";
        }
        else if (temp_part == 2)
        {
            get_paint_name = get_paint_name + (game_global.Instance.sel_body + 1).ToString() + "_body";
        }
        else if (temp_part == 3)
        {
            get_paint_name = get_paint_name + (game_global.Instance.sel_wing + 1).ToString() + "_wing";
        }
        else if (temp_part == 4)
        {
            get_paint_name = get_paint_name + (game_global.Instance.sel_engine + 1).ToString() + "_engine";
        }
    }
    /// <summary>
    /// Picks variation_temp from the slot and its sel_* index. Indices 0 to 4 each have a factor,
    /// and any other index keeps the previous value; engine variants 0 and 1 share 5.64.
    /// </summary>
    private void center_scale()
    {
        if (temp_part == 1)
        {
            if (game_global.Instance.sel_head == 0)
            {   //base
                variation_temp = 7f;
            }
            else if (game_global.Instance.sel_head == 1)
            { //two
                variation_temp = 5.93f;
            }
            else if (game_global.Instance.sel_head == 2)
            { //three
                variation_temp = 10f;
            }
            else if (game_global.Instance.sel_head == 3)
            { //four
                variation_temp = 6.5f;
            }
            else if (game_global.Instance.sel_head == 4)
            { //five
                variation_temp = 4.9f;
            }
        }
        else if (temp_part == 2)
        {
            if (game_global.Instance.sel_body == 0)
            {   //base
                variation_temp = 4.9f;
            }
            else if (game_global.Instance.sel_body == 1)
            { //two
                variation_temp = 4.36f;
            }
            else if (game_global.Instance.sel_body == 2)
            { //three
                variation_temp = 7.5f;
            }
            else if (game_global.Instance.sel_body == 3)
            { //four
                variation_temp = 5.92f;
            }
            else if (game_global.Instance.sel_body == 4)
            { //five
                variation_temp = 5.52f;
            }
        }
        else if (temp_part == 3)
        {
            if (game_global.Instance.sel_wing == 0)
            {   //base
                variation_temp = 5.52f;
            }
            else if (game_global.Instance.sel_wing == 1)
            { //two
                variation_temp = 4.86f;
            }
            else if (game_global.Instance.sel_wing == 2)
            { //three
                variation_temp = 9.12f;
            }
            else if (game_global.Instance.sel_wing == 3)
            { //four
                variation_temp = 6.96f;
            }
            else if (game_global.Instance.sel_wing == 4)
            { //five
                variation_temp = 5.64f;
            }
        }
        else if (temp_part == 4)
        {
            int a;
            a = game_global.Instance.sel_engine;
            if (a == 0)
            {
                variation_temp = 5.64f;
            }
            else if (a == 1)
            {
                variation_temp = 5.64f;
            }
            else if (a == 2)
            {
                variation_temp = 14.39f;
            }
            else if (a == 3)
            {
                variation_temp = 9.4f;
            }
            else if (a == 4)
            {
                variation_temp = 8.6f;
            }
        }

    }
    /// <summary>
    /// The two colour panels are exclusive: opening flame colours hides the paint buttons.
    /// </summary>
    public void click_particle_open()
    {
        paintname.spriteName = "achievement_button_flamecolor";
        paint_obj.SetActive(false);
        particle_obj.SetActive(true);
    }
    /// <summary>
    /// Opening paint colours hides the flame buttons and restores the ship colour title.
    /// </summary>
    public void click_paint_open()
    {
        paintname.spriteName = "achievement_button_shipcolor";
        paint_obj.SetActive(true);
        particle_obj.SetActive(false);
    }
    /// <summary>
    /// Writes current / maximum for the slot, with a maximum of 0 shown as 1. So max_i_head = 0
    /// with head_now = 1 reads 1  /  1, while max_i_head = 3 with head_now = 2 reads 2  /  3.
    /// </summary>
    private void change_point()
    {
        if (temp_part == 1)
        {
            if (game_global.Instance.max_i_head == 0)
                pointerlabel.text = head_now.ToString() + "  /  " + (game_global.Instance.max_i_head + 1).ToString();
            else
                pointerlabel.text = head_now.ToString() + "  /  " + (game_global.Instance.max_i_head).ToString();
        }
        else if (temp_part == 2)
        {
            if (game_global.Instance.max_i_body == 0)
                pointerlabel.text = body_now.ToString() + "  /  " + (game_global.Instance.max_i_body + 1).ToString();
            else
                pointerlabel.text = body_now.ToString() + "  /  " + (game_global.Instance.max_i_body).ToString();
        }
        else if (temp_part == 3)
        {
            if (game_global.Instance.max_i_wing == 0)
                pointerlabel.text = wing_now.ToString() + "  /  " + (game_global.Instance.max_i_wing + 1).ToString();
            else
                pointerlabel.text = wing_now.ToString() + "  /  " + (game_global.Instance.max_i_wing).ToString();
        }
        else if (temp_part == 4)
        {
            if (game_global.Instance.max_i_engine == 0)
                pointerlabel.text = engine_now.ToString() + "  /  " + (game_global.Instance.max_i_engine + 1).ToString();
            else
                pointerlabel.text = engine_now.ToString() + "  /  " + (game_global.Instance.max_i_engine).ToString();
        }
    }
    //paint area

    public void not_c()
    {
        // No suffix is added, so the base texture s#N_part is applied.
        paint_item();
        re_paint();
    }
    public void c1_c()
    {
        // Each c*_c handler appends _c#k to the base name before re_paint; e.g. c3_c with sel_body
        // = 1 loads variation/s#2_body_c#3.
        paint_item();
        get_paint_name = get_paint_name + "_c#1";
        re_paint();
    }
    public void c2_c()
    {
        paint_item();
        get_paint_name = get_paint_name + "_c#2";
        re_paint();
    }
    public void c3_c()
    {
        paint_item();
        get_paint_name = get_paint_name + "_c#3";
        re_paint();
    }
    public void c4_c()
    {
        paint_item();
        get_paint_name = get_paint_name + "_c#4";
        re_paint();
    }
    public void c5_c()
    {
        paint_item();
        get_paint_name = get_paint_name + "_c#5";
        re_paint();
    }
    public void c6_c()
    {
        paint_item();
        get_paint_name = get_paint_name + "_c#6";
        re_paint();
    }
    public void c7_c()
    {
        paint_item();
        get_paint_name = get_paint_name + "_c#7";
        re_paint();
    }
    public void c8_c()
    {
        paint_item();
        get_paint_name = get_paint_name + "_c#8";
        re_paint();
    }
    //particle new 
    public void e0_c()
    {
        // Each e*_c handler stores its flame index before recolouring, so particle_return is read
        // after the change; only the engine_par child at sel_engine is recoloured.
        game_global.Instance.select_particle_index = 0;
        ParticleSystem[] temppar = engine_par.transform.GetChild(game_global.Instance.sel_engine).GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < temppar.Length; i++)
        {
            temppar[i].startColor = game_global.Instance.particle_return();
        }
    }
    public void e1_c()
    {
        game_global.Instance.select_particle_index = 1;
        ParticleSystem[] temppar = engine_par.transform.GetChild(game_global.Instance.sel_engine).GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < temppar.Length; i++)
        {
            temppar[i].startColor = game_global.Instance.particle_return();
        }
    }
    public void e2_c()
    {
        game_global.Instance.select_particle_index = 2;
        ParticleSystem[] temppar = engine_par.transform.GetChild(game_global.Instance.sel_engine).GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < temppar.Length; i++)
        {
            temppar[i].startColor = game_global.Instance.particle_return();
        }
    }
    public void e3_c()
    {
        game_global.Instance.select_particle_index = 3;
        ParticleSystem[] temppar = engine_par.transform.GetChild(game_global.Instance.sel_engine).GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < temppar.Length; i++)
        {
            temppar[i].startColor = game_global.Instance.particle_return();
        }
    }
    public void e4_c()
    {
        game_global.Instance.select_particle_index = 4;
        ParticleSystem[] temppar = engine_par.transform.GetChild(game_global.Instance.sel_engine).GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < temppar.Length; i++)
        {
            temppar[i].startColor = game_global.Instance.particle_return();
        }
    }
    public void e5_c()
    {
        game_global.Instance.select_particle_index = 5;
        ParticleSystem[] temppar = engine_par.transform.GetChild(game_global.Instance.sel_engine).GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < temppar.Length; i++)
        {
            temppar[i].startColor = game_global.Instance.particle_return();
        }
    }
    public void e6_c()
    {
        game_global.Instance.select_particle_index = 6;
        ParticleSystem[] temppar = engine_par.transform.GetChild(game_global.Instance.sel_engine).GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < temppar.Length; i++)
        {
            temppar[i].startColor = game_global.Instance.particle_return();
        }
    }
    public void e7_c()
    {
        game_global.Instance.select_particle_index = 7;
        ParticleSystem[] temppar = engine_par.transform.GetChild(game_global.Instance.sel_engine).GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < temppar.Length; i++)
        {
            temppar[i].startColor = game_global.Instance.particle_return();
        }
    }
    public void e8_c()
    {
        game_global.Instance.select_particle_index = 8;
        ParticleSystem[] temppar = engine_par.transform.GetChild(game_global.Instance.sel_engine).GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < temppar.Length; i++)
        {
            temppar[i].startColor = game_global.Instance.particle_return();
        }
    }
    public void e9_c()
    {
        // Same pattern with index 9; the child at sel_engine must exist under engine_par, since
        // GetChild throws for an index past the last child.
        game_global.Instance.select_particle_index = 9;
        ParticleSystem[] temppar = engine_par.transform.GetChild(game_global.Instance.sel_engine).GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < temppar.Length; i++)
        {
            temppar[i].startColor = game_global.Instance.particle_return();
        }
    }

}
