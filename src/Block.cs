/*
 * Shows a block as red and toggles its stored colour between red and blue on each mouse release,
 * turning it green while the cursor hovers over it; the toggled colour appears only when the
 * cursor leaves, because OnMouseUp does not repaint.
 */
using UnityEngine;

public class Block : MonoBehaviour 
{
	Color col1, col2, currentColor;
	// Use this for initialization
	void Start () 
	{
		col1 = Color.blue;
		col2 = Color.red;
		currentColor = col2;
		
		DontDestroyOnLoad(this);
		
		gameObject.renderer.material.color = currentColor;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	void OnMouseEnter()
	{
		gameObject.renderer.material.color = Color.green;
	}
	
	void OnMouseExit()
	{
		gameObject.renderer.material.color = currentColor;
	}
	
	void OnMouseUp()
	{
		if(currentColor == col2)
		{
			currentColor = col1;
		}
		else
		{
			currentColor = col2;
		}
	}
}
