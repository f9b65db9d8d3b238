/*
 * Declares a contract for building UI vertices for drawn lines, where the shadow and outline
 * passes take and return a VertexHelper, and width defaults to 2.
 */
using UnityEngine;
using UnityEngine.UI;

public interface IVertexBuilder
{
    UIVertex[] CreateLineVertices(Vector2 start, Vector2 end, Color color, float width = 2f);

    VertexHelper AddShadow(VertexHelper vh, Vector2 start, Vector2 end, Color color, float width = 2f);

    VertexHelper AddOutline(VertexHelper vh, Vector2 start, Vector2 end, Color color, float width = 2f);

    UIVertex CreateVertex(Vector2 position, Color color);

    UIVertex CreateVertexWithUv(Vector2 position, Color color, Vector2 uv);
}
