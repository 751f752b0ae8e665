/*
 * Animates pooled copies of a prefab between two world points. When the tween ends, each copy goes
 * back to ObjectPool and then the optional callback runs. Copies are looked up and stored by the
 * prefab's name, and a new one is instantiated under Parent only when the pool has none. StartFly
 * follows a curved path and StartFlyLine moves in a straight line. StartFlyLine_Seed first grows
 * the object, then makes the same straight move.
 */
using DG.Tweening;
using UnityEngine;
namespace MG004.Lib
{
    public class GameObjectFlyUtil
    {
        //飘字运动
        public static void StartFly(GameObject go, Transform Parent, Vector3 StartPoint, Vector3 EndPoint, System.Action Complete = null)
        {
            GameObject mFly = Singleton<ObjectPool>.Instance.GetGameObject(go.name);
            if (mFly == null)
            {
                mFly = GameObject.Instantiate(go, Parent);
                // Instantiate appends "(Clone)" to the name, so restoring it keeps the pool key
                // equal to go.name.
                mFly.name = go.name;
            }
            mFly.SetActive(true);
            mFly.transform.position = StartPoint;
            // Control point: a random x within 2 units either side of the start, a y halfway
            // between the two points, and z of 0.
            Vector3 mWayPoint = new Vector3(Random.Range(StartPoint.x - 2f, StartPoint.x + 2f), (StartPoint.y + EndPoint.y) / 2, 0);
            // Samples 10 points on the quadratic curve, which are then followed linearly over 1
            // second.
            Vector3[] mVect3List = BezierUtils.GetBezierList(StartPoint, mWayPoint, EndPoint, 10);
            mFly.transform.DOPath(mVect3List, 1f, PathType.Linear, PathMode.Full3D, 10).OnComplete(() =>
            {
                Singleton<ObjectPool>.Instance.AddPool(mFly);
                Complete?.Invoke();
            });
        }

        //直线运动
        public static void StartFlyLine(GameObject go, Transform Parent, Vector3 StartPoint, Vector3 EndPoint, System.Action Complete = null, float time = 1.1f)
        {
            GameObject mFly = Singleton<ObjectPool>.Instance.GetGameObject(go.name);
            if (mFly == null)
            {
                mFly = GameObject.Instantiate(go, Parent);
                mFly.name = go.name;
            }
            mFly.SetActive(true);
            mFly.transform.position = StartPoint;
            // The ease starts slowly and speeds up toward EndPoint.
            mFly.transform.DOMove(EndPoint, time).SetEase(Ease.InSine).OnComplete(() =>
            {
                Singleton<ObjectPool>.Instance.AddPool(mFly);
                Complete?.Invoke();
            });
        }


        //直线运动
        public static void StartFlyLine_Seed(GameObject go, Transform Parent, Vector3 StartPoint, Vector3 EndPoint, System.Action Complete = null, float time = 1.1f)
        {
            GameObject mFly = Singleton<ObjectPool>.Instance.GetGameObject(go.name);
            if (mFly == null)
            {
                mFly = GameObject.Instantiate(go, Parent);
                mFly.name = go.name;
            }
            // Scales from 0.3 to 1 over 0.3 s, so the whole flight lasts 0.3 s plus time.
            mFly.transform.localScale = Vector2.one * 0.3f;
            mFly.SetActive(true);
            mFly.transform.position = StartPoint;
            mFly.transform.DOScale(1f, 0.3f).SetEase(Ease.OutBack).OnComplete(() =>
            {
                mFly.transform.DOMove(EndPoint, time).SetEase(Ease.InSine).OnComplete(() =>
                {
                    Singleton<ObjectPool>.Instance.AddPool(mFly);
                    Complete?.Invoke();
                });
            });
        }
    }
}
