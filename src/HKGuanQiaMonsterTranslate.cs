/*
 * MonoBehaviour that lets a scene object reference a stage config asset.
 */
using UnityEngine;

public class HKGuanQiaMonsterTranslate : MonoBehaviour
{
    public  HKGuanQiaConfig config;
}
