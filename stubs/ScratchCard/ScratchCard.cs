// Stand-in for the Scratch Card package (ScratchCardAsset): a card's surface is a grid of cells; holding the
// left button with the pointer over the surface erases the cells under the brush; EraseProgress reports the
// erased share in percent; ScratchCardManager ties a card to its progress.
using System;
using UnityEngine;

namespace ScratchCardAsset
{
    public partial class ScratchCard : MonoBehaviour
    {
        public const int GridSize = 32;
        /// <summary>The scratched surface; this object's own RectTransform when unset.</summary>
        public RectTransform Surface;
        /// <summary>The brush radius as a share of the surface's width.</summary>
        public float BrushSize = 0.1f;
        public bool InputEnabled = true;
        [NonSerialized] bool[,] erased = new bool[GridSize, GridSize];
        [NonSerialized] int erasedCount;

        public float ErasedShare => erasedCount / (float)(GridSize * GridSize);

        RectTransform Area => Surface != null ? Surface : transform as RectTransform;

        void Update()
        {
            if (!InputEnabled || !Input.GetMouseButton(0)) return;
            var area = Area;
            if (area == null) return;
            Vector2 pointer = Input.mousePosition;
            var canvas = GetComponentInParent<Canvas>();
            var cam = canvas != null && canvas.renderMode != RenderMode.ScreenSpaceOverlay ? canvas.worldCamera : null;
            if (!RectTransformUtility.RectangleContainsScreenPoint(area, pointer, cam)) return;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(area, pointer, cam, out var local);
            var r = area.rect;
            if (r.width <= 0 || r.height <= 0) return;
            EraseAt(new Vector2((local.x - r.xMin) / r.width, (local.y - r.yMin) / r.height));
        }

        /// <summary>Erases the cells within the brush around a point of the surface (0..1 on each axis).</summary>
        public void EraseAt(Vector2 uv)
        {
            for (int x = 0; x < GridSize; x++)
                for (int y = 0; y < GridSize; y++)
                {
                    if (erased[x, y]) continue;
                    var cell = new Vector2((x + 0.5f) / GridSize, (y + 0.5f) / GridSize);
                    if ((cell - uv).magnitude <= BrushSize) { erased[x, y] = true; erasedCount++; }
                }
        }

        /// <summary>Covers the whole surface again.</summary>
        public void ResetCard()
        {
            erased = new bool[GridSize, GridSize];
            erasedCount = 0;
        }
    }

    public partial class EraseProgress : MonoBehaviour
    {
        public ScratchCard Card;
        /// <summary>How much of the card is scratched off, 0 to 100.</summary>
        public float percentComplete
        {
            get
            {
                var card = Card != null ? Card : GetComponentInParent<ScratchCard>();
                return card == null ? 0 : card.ErasedShare * 100f;
            }
        }
    }

    public partial class ScratchCardManager : MonoBehaviour
    {
        public ScratchCard Card;
        public EraseProgress Progress;
    }
}
