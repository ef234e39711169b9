/*
 * Component that moves its GameObject to the mouse's world x and y each frame, using the main
 * camera for the conversion.
 */
using UnityEngine;

public class MouseFollower: DDGameObject
{
    public float mouseX;
    public float mouseY;



    public static MouseFollower CreateNew()
    {
        GameObject newObject = new GameObject();

        MouseFollower newFollower = (MouseFollower)newObject.AddComponent(typeof(MouseFollower));

        return newFollower;
    }

    void Update()
    {
        Vector3 myMouse = Input.mousePosition;
        mouseX = Camera.mainCamera.ScreenToWorldPoint(myMouse).x;
        mouseY = Camera.mainCamera.ScreenToWorldPoint(myMouse).y;

        // Only x and y track the mouse; z is held at -10.
        transform.position = new Vector4(mouseX, mouseY, -10);
    }
}
