/*
 * At start, sets global physics gravity to 9 on every axis.
 */
using UnityEngine;

public class ExampleClass : MonoBehaviour
{
    void Start() {
        Physics.gravity = new Vector3(9.0F, 9.0F, 9.0F);
    }
}
