/*
 * A button that places a SpriteText label on its SpriteBuilder at a pivot with a margin, and
 * scales that label so it shows at font_scale whatever the button's own scale. The button can also
 * pass its action name to a CGUIListener. setText remembers the last text and pivot, so Update
 * only lays the label out again when the label or pivot fields change. build clones a template and
 * sets its action, font and pivot before the text.
 */
using UnityEngine;

[ExecuteInEditMode()]
public class BotonGenerico : MonoBehaviour {
    public string action = string.Empty;
    public SpriteText font;
	public string label   = "text";
    public int pivot = 5;
    public float font_scale = 1;
    public float fmargin = 1;
    Vector3 move_label = new Vector3(0,-2,0);
    SpriteText tlabel;
    int last_pivot;
    CGUIListener listener;
    string last_text = string.Empty;
    float button_add = 30;
	// Use this for initialization
	void Start () {
        CLib.buildBoxCollider(gameObject, button_add, button_add, button_add);
        // Update, and with it the per-frame check for label changes, runs only in editor mode; at
        // run time the text changes only through setText.
        enabled = CLib.isEditorMode;


        if (font)
        {
            setText(label);
        }

	}

    /// <summary>
    /// Divides out the button's local scale and multiplies by the font's scale. For example, a
    /// button x scale of 2, a font x scale of 0.5 and a requested 1 give a label x scale of 0.25.
    /// tlabel must already exist.
    /// </summary>
    public void fixScale(Vector3 scale)
    {
        Vector3 ls = this.transform.localScale;
        Vector3 fs = font.transform.localScale;
        scale.x =( 1.0f/ls.x )*scale.x;
        scale.y =( 1.0f/ls.y )*scale.y;
        scale.z =( 1.0f/ls.z )*scale.z;

        scale.x *= fs.x;
        scale.y *= fs.y;
        scale.z *= fs.z;

        tlabel.transform.localScale = scale;
    }

    public void setListener(CGUIListener l)
    {
        listener = l;
    }

    public void moveLabelDown()
    {
        if (tlabel)
        {
            tlabel.transform.position += move_label;
        }
    }

    public void moveLabelUp()
    {
        if (tlabel)
        {
            tlabel.transform.position -= move_label;
        }
    }

    void fixToResolution()
    {
        if (font)
        {
            
            // A label already among the children is reused before a new one is made, so repeated
            // layouts do not stack up labels.
            if (tlabel==null)
            {
                tlabel = GetComponentInChildren<SpriteText>();
                if (tlabel == null)
                {
                    tlabel = CLib.instantiate(this.font, "label");
                }
            }

            SpriteBuilder sb = GetComponent<SpriteBuilder>();
            sb.addChildFixedPivotWithMargin(tlabel, pivot, pivot, -1, fmargin);
            
        }

        // This runs even without a font, and then tlabel must already be set.
        fixScale(Vector3.one * font_scale);
    }

    public void setText(string txt)
    {

        // Skips relayout when neither the text nor the pivot has changed.
        if (txt != last_text || pivot != last_pivot)
        {

            if (font)
            {

                if (tlabel == null)
                {
                    tlabel = GetComponentInChildren<SpriteText>();
                    if (tlabel == null)
                    {
                        tlabel = CLib.instantiate(this.font, "label");
                    }
                }

                tlabel.setText(txt);
                SpriteBuilder sb = GetComponent<SpriteBuilder>();
                sb.addChildFixedPivotWithMargin(tlabel, pivot, pivot, -1, fmargin);
                fixScale(Vector3.one * font_scale);

            }

            label = txt;
            last_text = txt;
            last_pivot = pivot;
        }
    }

	/// <summary>
	/// Uses the first CGUIListener that can be found when none was set, and sends the object's name
	/// when action is empty.
	/// </summary>
	void notifyGUIListener(){

        CGUIListener l = this.listener;
        if (l == null){
            l = CLib.findOne<CGUIListener>();
        }

        if (l){
            string _action = action == string.Empty ? gameObject.name : action;
            l.handleMessage(_action);
		}
	}
	
	// Update is called once per frame
	void Update () {

        if (font)
        {
            // Picks up edits to label or pivot made in the inspector.
            if (label != last_text || last_pivot != pivot)
            {
                setText(label);
            }
        }
	}

    public static BotonGenerico build(BotonGenerico src,string action_name, SpriteText font,int pivot,string text)
    {
        BotonGenerico btn = CLib.instantiate<BotonGenerico>(src , action_name);
        btn.action = action_name;
        btn.font = font;
        btn.pivot = pivot;
        // setText comes after the pivot is set, so the first layout already uses the new pivot.
        btn.setText(text);
        return btn;
    }
    
}
