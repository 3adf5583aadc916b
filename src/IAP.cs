/*
 * An empty MonoBehaviour component that declares no fields or methods.
 */
using UnityEngine;
using Logic.Pay;
using Logic;

public class IAP : MonoBehaviour {
}
