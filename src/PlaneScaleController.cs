/*
 * Stretches the object's X scale every frame to match its main texture's width-to-height ratio,
 * keeping Y and Z at 1.
 */
using UnityEngine;

[RequireComponent(typeof(MeshRenderer))]
public class PlaneScaleController : MonoBehaviour {
    private MeshRenderer _meshRenderer;

    void Start()
    {
        this._meshRenderer = GetComponent<MeshRenderer>();
    }

    void Update()
    {
        Texture texture = this._meshRenderer.material.mainTexture;

        // The float cast avoids integer division: a 1920x1080 texture gives 1.78, not 1.
        float ratio = (float)texture.width / texture.height;
        transform.localScale = new Vector3(ratio, 1, 1);
    }
}
