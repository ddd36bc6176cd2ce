/*
 * Maps a colour index to a palette grid cell and rewrites the mesh UVs toward it, either shifting
 * them by the cell's corner or collapsing them inside it; Awake applies the stored index once.
 */
using UnityEngine;

public class PaletteColorizer : MonoBehaviour
{
    public int colorIndex;
    public bool overrideUVs;
    public int colorsPerRow;

    public PaletteColorizer()
    {
        colorsPerRow = 4;
    }

    private void Awake()
    {
        if (!enabled)
            return;
        SetUVsToColor(colorIndex);
    }

    // Update is called once per frame
    void Update()
    {

    }


    public void SetUVsToColor(int colorIndex)
    {
        if (overrideUVs)
        {
            SetUVs(gameObject, GetColorOffset(colorIndex));
        }
        else
        {
            TranslateUVs(gameObject, GetColorOffset(colorIndex));
        }
    }

    Vector2 GetColorOffset(int colorIndex)
    {
        Vector2 result = new Vector2();
        // Integer division gives the row; with 4 per row, index 6 gives row 1, x = 2 * 0.25 = 0.5,
        // y = 1 - 1/4 = 0.75.
        float row = Mathf.Floor(colorIndex / colorsPerRow);
        float width = 1 / (float)colorsPerRow;
        result.x = (colorIndex - row * colorsPerRow) * width;
        result.y = 1 - row / colorsPerRow;

        return result;
    }

    public static void TranslateUVs(GameObject obj, Vector2 offset)
    {
        MeshFilter mesh_filter = obj.GetComponent<MeshFilter>();
        // Reading mesh gives this object its own mesh instance, so meshes shared with other
        // objects stay unchanged.
        Mesh mesh = mesh_filter.mesh;
        Vector2[] uvs = new Vector2[mesh.uv.Length];
        for (int i = 0; i < mesh.uv.Length; i++)
        {
            uvs[i] = new Vector2(mesh.uv[i].x + offset.x, mesh.uv[i].y + offset.y);
        }
        mesh.uv = uvs;
    }

    public static void SetUVs(GameObject obj, Vector2 offset)
    {
        MeshFilter mesh_filter = obj.GetComponent<MeshFilter>();
        Mesh mesh = mesh_filter.mesh;
        Vector2[] uvs = new Vector2[mesh.uv.Length];
        for (int i = 0; i < mesh.uv.Length; i++)
        {
            // The 0.01 nudge moves every point off the cell's top-left edge into the cell, e.g.
            // (0.51, 0.74).
            uvs[i] = new Vector2(offset.x + 0.01f, offset.y - 0.01f);
        }
        mesh.uv = uvs;
    }
}
