/*
 * A ScrollRect that adds two-finger pinch zoom of its content. Drag callbacks are ignored while
 * more than one touch is down, and touchNum remembers that a multi-touch happened so that dragging
 * restarts cleanly once a finger lifts. Each frame, Update measures the horizontal and vertical
 * gap between the two touches and turns its change into a scale step. It then clamps the content
 * position so the scaled content still covers the viewport.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

//拖动滚动条
public class DragMove : ScrollRect
{
    int touchNum = 0;

    float preX, preY;

    public override void OnBeginDrag(PointerEventData eventData)
    {
        if(Input.touchCount > 1)
        {
            return;
        }
        base.OnBeginDrag(eventData);
    }
    //触控拖动背包
    public override void OnDrag(PointerEventData eventData)
    {
        if(Input.touchCount > 1)
        {
            // Remembering the count lets the next one-finger drag restart as a fresh drag instead
            // of jumping from the old pointer position.
            touchNum = Input.touchCount;
            return;
        }
        if(Input.touchCount==1&&touchNum>1)
        {
            touchNum = Input.touchCount;
            base.OnBeginDrag(eventData);
            return;
        }
        base.OnDrag(eventData);
    }

    private void Update()
    {
        if(Input.touchCount==2)
        {
            Touch touch1 = Input.GetTouch(0);
            Touch touch2 = Input.GetTouch(1);

            Vector3 pos1 = touch1.position;
            Vector3 pos2 = touch2.position;

            float currentX = Mathf.Abs(pos1.x - pos2.x);
            float currentY = Mathf.Abs(pos1.y - pos2.y);

            if(touch2.phase == TouchPhase.Began)
            {
                preX = currentX;
                preY = currentY;
            }
            else if(touch1.phase == TouchPhase.Moved && touch2.phase == TouchPhase.Moved)   //缩放
            {
                // Growth in finger spread is divided by 90% of the content width and added to the
                // current scale; e.g. a spread grown by 90 on 1000-wide content adds 90 / 900 =
                // 0.1.
                float scale = (currentX + currentY - preX - preY) / (content.rect.width * 0.9f) + content.localScale.x;
                // Scales outside the open range (1, 3) are ignored and the current scale is kept.
                if (scale > 1 && scale < 3)
                {
                    content.localScale = new Vector3(scale, scale, 0);
                    //content大小超出视图大小得边界
                    float contentScalingWidth = (content.rect.width * scale) * 0.5f - viewport.rect.width * 0.5f;
                    // The overhang on each side of the viewport is the furthest the content centre
                    // may move in either direction.
                    float minX = -contentScalingWidth;
                    float contentScalingHeight = (content.rect.height * scale) * 0.5f - viewport.rect.height * 0.5f;
                    float minY = -contentScalingHeight;

                    Vector3 pos = content.localPosition;
                    if (pos.x > contentScalingWidth)
                    {
                        pos.x = contentScalingWidth;
                    }
                    else if (pos.x < minX)
                    {
                        pos.x = minX;
                    }
                    if (pos.y > contentScalingHeight)
                    {
                        pos.y = contentScalingHeight;
                    }

                    else if (pos.y < minY)
                    {
                        pos.y = minY;
                    }

                    content.localPosition = pos;
                }
            }
            // Stored every frame so the next step counts only the movement since this frame.
            preX = currentX;
            preY = currentY;
        }
       
    }
}
