using UnityEngine;

public class SwipeManager : MonoBehaviour
{

    //Rotation	
    private float rotationX;
    private float rotationY;
    private float yAngle;
    private float xAngle;
    private bool swipeDetection;


    void Start()
    {
        yAngle = rotationY = this.transform.localEulerAngles.x;
        rotationX = this.transform.localEulerAngles.y;
        swipeDetection = true;
    }

    /// <summary>
    /// Horizontal swipes add to yaw and vertical swipes take from pitch (up looks up), scaled by time
    /// scale so a paused game stops turning.
    /// </summary>
    void FixedUpdate()
    {
        if (TouchControlsKit.InputManager.GetAxis("MouseLook", "Horizontal") != 0f)
        {
            rotationX += TouchControlsKit.InputManager.GetAxis("MouseLook", "Horizontal") * Time.timeScale;
        }
        rotationY -= TouchControlsKit.InputManager.GetAxis("MouseLook", "Vertical") * Time.timeScale;
        if (rotationY < 0) rotationY += 360;
        if (rotationY > 360) rotationY -= 360;
        // Pitch is applied only within 320 to 360 or up to 20 degrees; otherwise the current pitch
        // is kept.
        if (rotationY >= 0 && rotationY >= 320 && rotationY <= 360 || rotationY <= 360 && rotationY <= 20)
        {
            yAngle = rotationY;
        }
        else { yAngle = this.transform.eulerAngles.x; }

        this.transform.rotation = Quaternion.Euler(yAngle, rotationX, 0.0F);
    }
}
