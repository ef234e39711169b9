/*
 * Provides the common base for codex entry panels. It has an empty MarkAsRead hook and builds a
 * "New!" badge for subclasses to attach. GetNewSymbol places eight copies of the text offset by
 * 1/30 unit in the eight compass directions at z −0.05, then one centred copy at z −0.1. The
 * centred copy has a leading markup tag that the other eight do not.
 */
using UnityEngine;

public class CodexBasePanel : InfoPanelBase {

	public CodexBasePanel()
	{}
	
    /// <summary>
    /// Does nothing here. Panels that have a portrait override it to clear the entry's new flag and
    /// show the badge.
    /// </summary>
    public virtual void MarkAsRead(string _codexString)
    {

    }

	public DDGameObject GetNewSymbol()
	{
		// This 1×1 container owns all nine text meshes, so the caller positions and parents the
		// badge as one object.
		DDGameObject New = DDGameObject.CreateNew(1f, 1f);
				
		TextMeshBase newNew = TextMeshBase.CreateNew("fonts/Arial 20");
		New.AddChild(newNew);
		newNew.Text = "!#a#!New!";
		newNew.transform.localPosition = new Vector3(0, 0, -0.1f);

		TextMeshBase newNewW = TextMeshBase.CreateNew("fonts/Arial 20");
		New.AddChild(newNewW);
		newNewW.Text = "New!";
		newNewW.transform.localPosition = new Vector3(-1/30f, -1/30f, -0.05f);

		TextMeshBase newNewN = TextMeshBase.CreateNew("fonts/Arial 20");
		New.AddChild(newNewN);
		newNewN.Text = "New!";
		newNewN.transform.localPosition = new Vector3(-1/30f, 1/30f, -0.05f);

		TextMeshBase newNewS = TextMeshBase.CreateNew("fonts/Arial 20");
		New.AddChild(newNewS);
		newNewS.Text = "New!";
		newNewS.transform.localPosition = new Vector3(1/30f, -1/30f, -0.05f);

		TextMeshBase newNewSE = TextMeshBase.CreateNew("fonts/Arial 20");
		New.AddChild(newNewSE);
		newNewSE.Text = "New!";
		newNewSE.transform.localPosition = new Vector3(1/30f, 1/30f, -0.05f);

		TextMeshBase newNeww = TextMeshBase.CreateNew("fonts/Arial 20");
		New.AddChild(newNeww);
		newNeww.Text = "New!";
		newNeww.transform.localPosition = new Vector3(-1/30f, 0, -0.05f);

		TextMeshBase newNeE = TextMeshBase.CreateNew("fonts/Arial 20");
		New.AddChild(newNeE);
		newNeE.Text = "New!";
		newNeE.transform.localPosition = new Vector3(1/30f, 0, -0.05f);

		TextMeshBase newNes = TextMeshBase.CreateNew("fonts/Arial 20");
		New.AddChild(newNes);
		newNes.Text = "New!";
		newNes.transform.localPosition = new Vector3(0, -1/30f, -0.05f);

		TextMeshBase newNen = TextMeshBase.CreateNew("fonts/Arial 20");
		New.AddChild(newNen);
		newNen.Text = "New!";
		newNen.transform.localPosition = new Vector3(0, 1/30f, -0.05f);

		return New;
	}

}
