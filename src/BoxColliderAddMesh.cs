using System.Collections.Generic;
using UnityEngine;

public class BoxColliderAddMesh : MonoBehaviour
{
    //需要添加碰撞体的层级
    public GameObject m_collider;
    //场景中添加的碰撞体
    [HideInInspector]
    public List<Transform> m_colliderObjects = new List<Transform>();
    public void AddMesh()
    {
        ClearObject();
        CreateMeshByCollider(gameObject.transform); //添加碰撞体
    }

    public void CreateMeshByCollider(Transform _transform)
    {
        foreach (Transform child in _transform)
        {
            if (!m_colliderObjects.Contains(child))
            {
                BoxCollider collider = child.GetComponent<BoxCollider>();
                if (collider != null)
                {
                    CreateCube(collider.transform, collider);
                }

                CapsuleCollider c = child.GetComponent<CapsuleCollider>();
                if (c != null)
                {
                    CreateCapsuleCollider(c.transform, c);
                }

                CreateMeshByCollider(child);
            }
        }
    }

    /// <summary>
    /// 清除现有碰撞体
    /// </summary>
    private void ClearObject()
    {
        foreach (Transform t in m_colliderObjects)
        {
            // DestroyImmediate removes each object at once rather than at the end of the frame,
            // before the list is emptied.
            DestroyImmediate(t.gameObject);
        }
        m_colliderObjects.Clear();
    }

    private void CreateCube(Transform _tranform, BoxCollider _collider)
    {
        GameObject prefab = HKResLoad.GetInstance().Load("Cube", true, AssetBundleType.Prefab, "HKTest") as GameObject;
        // Parenting happens before the rotation is set, so the source's local Euler angles are
        // applied relative to m_collider.
        prefab.transform.parent = m_collider.transform;
        Vector3 eulerAngles = _tranform.localEulerAngles;
        prefab.transform.localEulerAngles = eulerAngles;
        Vector3 scale = _tranform.localScale;
        Vector3 position = _tranform.position;
        Vector3 size = _collider.size;
        Vector3 colliderCenter = _collider.center;

        //resize cube
        prefab.GetComponent<BoxCollider>().size = Vector3.one;
        prefab.GetComponent<BoxCollider>().center = Vector3.zero;
        prefab.transform.localScale = new Vector3(scale.x * size.x, scale.y * size.y, scale.z * size.z);

        // center
        float tempX = position.x;
        float tempY = position.y;
        float tempZ = position.z;

        Vector3 centerOffset = Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z) * new Vector3(colliderCenter.x * scale.x, colliderCenter.y * scale.y, colliderCenter.z * scale.z);

        prefab.name = _tranform.gameObject.name;
        position = new Vector3(tempX, tempY, tempZ) + centerOffset;
        // A world position combined with the offset is written as a world position, so it does not
        // depend on where m_collider sits.
        prefab.transform.position = position;
        m_colliderObjects.Add(prefab.transform);
    }
    public void CreateCapsuleCollider(Transform _transform, CapsuleCollider _capsuleCollider)
    {
        GameObject prefab = HKResLoad.GetInstance().Load("Capsule", true, AssetBundleType.Prefab, "HKTest") as GameObject;
        prefab.transform.parent = m_collider.transform;
        // Position, rotation and scale are copied from the source transform, and radius and height
        // are copied unchanged; the center is reset to zero rather than copied.
        prefab.transform.position = _transform.position;
        prefab.transform.localEulerAngles = _transform.localEulerAngles;
        prefab.transform.localScale = _transform.localScale;
        CapsuleCollider c = prefab.GetComponent<CapsuleCollider>();
        c.center = Vector3.zero;
        c.radius = _capsuleCollider.radius;
        c.height = _capsuleCollider.height;
        m_colliderObjects.Add(prefab.transform);
    }
}
