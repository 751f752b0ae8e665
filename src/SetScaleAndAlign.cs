/*
 * On Awake, and only when DeviceUtil.GetDeviceType() returns 1, enlarges UI by m_scaleValue and
 * shifts it so it stays against the side named by m_mode. Top and Center act on this transform
 * itself. Right, Left_Top, Right_Top and Left_Bottom act on each direct child in sibling order:
 * each child is scaled, moved by its own growth toward that side, and given a spacing correction
 * computed from the previous child. None, Left, Bottom and Right_Bottom leave everything
 * unchanged.
 */
using MG004.Lib;
using UnityEngine;
using UnityEngine.UI;

public class SetScaleAndAlign : MonoBehaviour
{
    /// <summary>
    /// 按钮锚心枚举
    /// </summary>
    public enum Mode
    {
        None,
        Left,
        Right,
        Top,
        Bottom,
        Left_Top,
        Right_Top,
        Left_Bottom,
        Right_Bottom,
        Center,
    };

    /// <summary>
    /// Set in the inspector; it decides whether this transform or its children are moved, and in
    /// which direction.
    /// </summary>
    public Mode m_mode;
    public float m_scaleValue = 1.4f;//手机的放大系数初始值， 长宽比是 2.15：1.00
    void Awake()
    {
        if(1 == DeviceUtil.GetDeviceType())
        {
            switch (m_mode)
            {
                case Mode.None:
                    break;
                case Mode.Left:
                    break;
                case Mode.Right:
                    // firstX counts processed children and is 0 only for the first, which gets no
                    // spacing correction. lastWidth holds the previous child's local x, nextWidth
                    // its half width, and clampXValue twice its shift.
                    int firstX = 0;//前者X值
                    float nextWidth = 0;//下一个的宽度
                    float lastWidth = 0;//前一个的宽度
                    float clampXValue = 0;//偏差值补偿
                    // Fraction each side grows by; with 1.4 this is 0.2, so a 100-wide child grows
                    // 20 units on each side.
                    float scaleAdd = (m_scaleValue - 1) * 0.5f;
                    foreach (Transform item in this.transform)
                    {
                        float curLocalPosX = item.localPosition.x;
                        Rect rect = item.GetComponent<RectTransform>().rect;
                        float width = rect.width;//获取宽高
                        float height = rect.height;//获取宽高

                        // For a centred pivot, moving left by that growth keeps the right edge
                        // fixed: it sits at x + 50 before and at x - 20 + 70 after.
                        float nowMoveX = -width * scaleAdd;  //1偏移值
                        float clampXValueNew = 0;  //2偏移值
                        float curSelfXWidth = width * 0.5f;
                        //更新到手机锚点后的偏移:    1偏移值     +      2偏移值
                        if (firstX != 0)
                        {
                            // The previous child's left edge minus this child's right edge gives
                            // the gap for children ordered right to left. Example with 1.4: a
                            // first child at x -50 and a second at x -170, both 100 wide, leave a
                            // gap of 20. That 20 times -0.4 is -8, plus the previous -40 gives
                            // -48. The second child therefore moves to -170 - 20 - 48 = -238,
                            // which puts a gap of 28 next to the first child, now at -70.
                            clampXValueNew = lastWidth - curLocalPosX - nextWidth - curSelfXWidth;//新的判断
                            clampXValueNew *= -(m_scaleValue - 1);
                            clampXValueNew += clampXValue;
                        }
                        // Stored after this child's correction is computed, so the next child uses
                        // this child's shift.
                        clampXValue = nowMoveX * 2;
                        lastWidth = curLocalPosX;
                        nextWidth = curSelfXWidth;
                        // Scaling comes after the offsets are read, and RectTransform.rect is
                        // unaffected by localScale, so the widths used above are the unscaled
                        // ones.
                        item.localScale = m_scaleValue * item.localScale;
                        item.localPosition = new Vector3(item.localPosition.x + nowMoveX + clampXValueNew, item.localPosition.y, item.localPosition.z);
                        firstX++;
                    }
                    break;

                case Mode.Top:
                    float scaleAdd1 = (m_scaleValue - 1) * 0.5f;
                    Rect rect1 = this.transform.GetComponent<RectTransform>().rect;
                    float height1 = rect1.height;//获取宽高
                    // For a centred pivot, moving down by the height growth keeps the top edge in
                    // place; a height of 100 with 1.4 moves it 20 down.
                    float nowMoveY1 = -height1 * scaleAdd1;
                    this.transform.localScale = m_scaleValue * transform.localScale;
                    this.transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y + nowMoveY1, transform.localPosition.z);
                    break;
                case Mode.Center:
                    // Center scales in place without moving.
                    this.transform.localScale = m_scaleValue * transform.localScale;
                    break;
                case Mode.Left_Top:
                    int firstX1 = 0;//前者X值
                    float nextWidth1 = 0;//下一个的宽度
                    float lastWidth1 = 0;//前一个的宽度
                    float clampXValue1 = 0;//偏差值补偿
                    float scaleAdd2 = (m_scaleValue - 1) * 0.5f;
                    foreach (Transform item in this.transform)
                    {
                        float curLocalPosX = item.localPosition.x;
                        Rect rect = item.GetComponent<RectTransform>().rect;
                        float width = rect.width;//获取宽高
                        float height = rect.height;//获取宽高

                        // Mirrors Right: the positive x shift keeps the left edge in place and the
                        // negative y shift keeps the top edge, so children grow right and down.
                        float nowMoveX = width * scaleAdd2;  //1偏移值
                        float nowMoveY = -height * scaleAdd2;  //1偏移值
                        float clampXValueNew = 0;  //2偏移值
                        float curSelfXWidth = width * 0.5f;
                        //更新到手机锚点后的偏移:    1偏移值     +      2偏移值
                        if (firstX1 != 0)
                        {
                            // This child's left edge minus the previous child's right edge gives
                            // the gap for children ordered left to right. It is scaled by
                            // m_scaleValue - 1 and added to the previous child's doubled shift.
                            clampXValueNew = curLocalPosX - lastWidth1 - nextWidth1 - curSelfXWidth;//新的判断
                            clampXValueNew *= m_scaleValue - 1;
                            clampXValueNew += clampXValue1;
                        }
                        clampXValue1 = nowMoveX * 2;
                        lastWidth1 = curLocalPosX;
                        nextWidth1 = curSelfXWidth;
                        item.localScale = m_scaleValue * item.localScale;
                        item.localPosition = new Vector3(item.localPosition.x + nowMoveX + clampXValueNew, item.localPosition.y + nowMoveY, item.localPosition.z);
                        firstX1++;
                    }
                    break;
                case Mode.Right_Top:
                    int firstX2 = 0;//前者X值
                    float nextWidth2 = 0;//下一个的宽度
                    float lastWidth2 = 0;//前一个的宽度
                    float clampXValue2 = 0;//偏差值补偿
                    float scaleAdd3 = (m_scaleValue - 1) * 0.5f;
                    foreach (Transform item in this.transform)
                    {
                        float curLocalPosX = item.localPosition.x;
                        Rect rect = item.GetComponent<RectTransform>().rect;
                        float width = rect.width;//获取宽高
                        float height = rect.height;//获取宽高

                        // Same as Right, plus a downward shift that keeps the top edge in place.
                        float nowMoveX = -width * scaleAdd3;  //1偏移值
                        float nowMoveY = -height * scaleAdd3;  //1偏移值
                        float clampXValueNew = 0;  //2偏移值
                        float curSelfXWidth = width * 0.5f;
                        //更新到手机锚点后的偏移:    1偏移值     +      2偏移值
                        if (firstX2 != 0)
                        {
                            clampXValueNew = lastWidth2 - curLocalPosX - nextWidth2 - curSelfXWidth;//新的判断
                            clampXValueNew *= -(m_scaleValue - 1);
                            clampXValueNew += clampXValue2;
                        }
                        clampXValue2 = nowMoveX * 2;
                        lastWidth2 = curLocalPosX;
                        nextWidth2 = curSelfXWidth;
                        item.localScale = m_scaleValue * item.localScale;
                        item.localPosition = new Vector3(item.localPosition.x + nowMoveX + clampXValueNew, item.localPosition.y + nowMoveY, item.localPosition.z);
                        firstX2++;
                    }
                    break;
                case Mode.Left_Bottom:
                    int firstX3 = 0;//前者X值
                    float nextWidth3 = 0;//下一个的宽度
                    float lastWidth3 = 0;//前一个的宽度
                    float clampXValue3 = 0;//偏差值补偿
                    float scaleAdd4 = (m_scaleValue - 1) * 0.5f;
                    foreach (Transform item in this.transform)
                    {
                        float curLocalPosX = item.localPosition.x;
                        Rect rect = item.GetComponent<RectTransform>().rect;
                        float width = rect.width;//获取宽高
                        float height = rect.height;//获取宽高

                        // Like Left_Top, but the positive y shift keeps the bottom edge in place
                        // instead.
                        float nowMoveX = width * scaleAdd4;  //1偏移值
                        float nowMoveY = +height * scaleAdd4;  //1偏移值
                        float clampXValueNew = 0;  //2偏移值
                        float curSelfXWidth = width * 0.5f;
                        //更新到手机锚点后的偏移:    1偏移值     +      2偏移值
                        if (firstX3 != 0)
                        {
                            clampXValueNew = curLocalPosX - lastWidth3 - nextWidth3 - curSelfXWidth;//新的判断
                            clampXValueNew *= m_scaleValue - 1;
                            clampXValueNew += clampXValue3;
                        }
                        clampXValue3 = nowMoveX * 2;
                        lastWidth3 = curLocalPosX;
                        nextWidth3 = curSelfXWidth;
                        item.localScale = m_scaleValue * item.localScale;
                        item.localPosition = new Vector3(item.localPosition.x + nowMoveX + clampXValueNew, item.localPosition.y + nowMoveY, item.localPosition.z);
                        firstX3++;
                    }
                    break;
            }
        }
    }
}
