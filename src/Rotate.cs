/*
 * Turns this object by speed degrees about z every frame.
 */
using UnityEngine;

public class Rotate : MonoBehaviour
{
    public int speed;

    void Update()
    {
        transform.Rotate(0f, 0f, speed);
    }
}
