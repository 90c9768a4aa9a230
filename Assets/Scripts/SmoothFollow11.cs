/*
 * Camera follow. LateUpdate puts the camera at a fixed distance behind the target along world Z.
 * It eases its height toward the target's height plus an offset, then looks at the target.
 * Animal1–3 retarget the camera to an entry in animals, and view1–4 switch between distance and
 * height presets.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow11 : MonoBehaviour
{




    float id;
    public Transform target;
    public GameObject[] animals;
    public float distance = 23.29f;
    public float height = 9.64f;
    public float heightDamping = 2.0f;
    public float rotationDamping = 3.0f;


    void Start()
    {}

    public void SetTarget()
    {
        // id is used as an array index, so animals needs at least id+1 entries.
        target = animals[(int)id].transform;
    }

    // animal_select sends the chosen animal, UINController's camera button the views.
    void Animal1()
    {
        id = 0;
        SetTarget();
    }

    void Animal2()
    {
        id = 1;
        SetTarget();
    }

    void Animal3()
    {
        id = 2;
        SetTarget();
    }

    void view1()
    {
        distance = 15f;
        height = 6f;
    }

    void view2()
    {
        distance = 35f;
        height = 15f;
    }

    void view3()
    {
        distance = 8f;
        height = 3f;
    }

    void view4()
    {
        distance = 23.29f;
        height = 9.64f;
    }

    /// <summary>
    /// Running after all Update calls means the target has already moved this frame.
    /// </summary>
    void LateUpdate()
    {
        if (!target)
            return;


        float wantedRotationAngle = target.eulerAngles.y;
        float wantedHeight = target.position.y + height;

        float currentRotationAngle = transform.eulerAngles.y;
        float currentHeight = transform.position.y;


        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);


        // The lerp factor is heightDamping*deltaTime; at 2.0 and 60 fps each frame closes about
        // 3.3% of the height gap.
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);


        Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);


		transform.position = target.position;
        // The offset is along world Z, not the target's facing, so the camera stays on the same
        // side however the target turns.
        transform.position -= Vector3.forward * distance;
        transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);

        transform.LookAt(target);
    }
}
