/*
 * Runs deferred work as coroutines on one scene component that other code reaches through the
 * static Instance. Tasks can run once after a delay or once a condition holds, repeat at an
 * interval, or run every frame, and each wrapper catches a task's exception and logs its method
 * and target. It also watches network reachability and posts NetWorkStateChange to MessageCenter
 * when the result changes. Each Add method returns the Coroutine so a caller can stop it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PRIDENO.Lib;
using UnityEngine;
using MG004.Lib;
using UnityEngine.Rendering;

public class DelayedTask : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so it is null until a DelayedTask component has awoken; a later instance
    /// replaces it.
    /// </summary>
    public static DelayedTask Instance;

    /// <summary>
    /// Starts as connected, so the first true result posts nothing while the first false one does.
    /// </summary>
    private bool lastConnectState = true;
    private void PingResult(bool isConnect)
    {
        if (lastConnectState != isConnect)
        {
            XHLog.Error("网络状态变化，最新状态: " + isConnect);
            lastConnectState = isConnect;
            Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.NetWorkStateChange, isConnect);
        }
    }

    private void Awake()
    {
        Instance = this;
    }

    public void PingNetAddress()
    {
        StartCoroutine(NetReachabilityUtil.PingNetAddress((isConnect) => { PingResult(isConnect); }));
    }


    //杀死所有协程
    public void StopAllCoroutines_()
    {
        // Stops every coroutine started on this component, including scheduled tasks and the ping.
        StopAllCoroutines();
    }

    //加上null的判断，比如键盘推出会杀死协程库，如果在那之后某个缓存状态服务器中的数据请求回来了还是会运行到这里，照样开启一个协程
    //并且gameobject为空了，所以事先需要判断一下
    public Coroutine AddDelayedTask(DelayedTaskDelegate task, float seconds)
    {
        // Unity's overloaded == makes a destroyed component compare equal to null, so this returns
        // null instead of starting a coroutine.
        if (null == this)
        {
            return null;
        }

        return StartCoroutine(WaitForS(task, seconds));
    }

    //等待seconds秒后，确定传递的task不为空的条件下再调用它，调用过程出现异常就记录日志并结束协程
    private IEnumerator WaitForS(DelayedTaskDelegate task, float seconds)
    {
        yield return new WaitForSeconds(seconds);
        try
        {
            // A null task is skipped after the wait; an exception ends this one-shot coroutine
            // after logging.
            if (null == task)
                yield break;
            task();
        }
        catch (Exception ex)
        {
            string targetStr = "null";
            if (task.Target != null)
            {
                targetStr = task.Target.ToString();
            }

            XHLog.Error("  协程终止，异常：  " + ex.Message + "\t  异常task.Method.Name：  " + task.Method.Name +
                        "\t  异常task.Target：  " + targetStr);
        }
    }


    /// <summary>
    /// 添加满足条件后执行的任务
    /// </summary>
    /// <param name="task">任务</param>
    /// <param name="condition">执行条件</param>
    /// <returns>协程对象</returns>
    public Coroutine AddDelayedTask(DelayedTaskDelegate task, Func<bool> condition)
    {
        return StartCoroutine(WaitForUntil(task, condition));
    }

    private IEnumerator WaitForUntil(DelayedTaskDelegate task, Func<bool> condition)
    {
        // WaitUntil checks the condition each frame and resumes once it returns true.
        yield return new WaitUntil(condition);
        try
        {
            if (null == task)
                yield break;
            task();
        }
        catch (Exception ex)
        {
            string targetStr = "null";
            if (task.Target != null)
            {
                targetStr = task.Target.ToString();
            }

            XHLog.Error("  协程终止，异常：  " + ex.Message + "\t  异常task.Method.Name：  " + task.Method.Name +
                        "\t  异常task.Target：  " + targetStr);
        }
    }

    /// <summary>
    /// 添加重复执行的延迟任务
    /// </summary>
    /// <param name="loopTask">任务</param>
    /// <param name="time">开始时间</param>
    /// <param name="repeatRate">重复间隔</param>
    /// <returns>协程对象</returns>
    public Coroutine AddLoopTask(DelayedTaskDelegate loopTask, float time, float repeatRate)
    {
        return StartCoroutine(ProcLoopTask(loopTask, time, repeatRate));
    }

    private IEnumerator ProcLoopTask(DelayedTaskDelegate task, float time, float seconds)
    {
        yield return new WaitForSeconds(time);
        // The loop only ends when the coroutine is stopped: a logged exception doesn't break it,
        // so the task runs again after the next interval.
        while (true)
        {
            try
            {
                if (null != task)
                    task();
            }
            catch (Exception ex)
            {
                string targetStr = "null";
                if (task.Target != null)
                {
                    targetStr = task.Target.ToString();
                }

                XHLog.Error("  协程终止，异常：  " + ex.Message + "\t  异常task.Method.Name：  " + task.Method.Name +
                            "\t  异常task.Target：  " + targetStr);
            }

            // The interval is waited after each run, so the first run happens after time seconds
            // and the next after time plus repeatRate.
            yield return new WaitForSeconds(seconds);
        }
    }

    /// <summary>
    /// 每帧更新的任务，可自定义开始时间
    /// </summary>
    /// <param name="perFrameTask">任务</param>
    /// <param name="time">开始时间</param>
    /// <returns>协程对象</returns>
    public Coroutine AddPerFrameTask(DelayedTaskDelegate perFrameTask, float time = 0)
    {
        return StartCoroutine(ProcPerFrameTask(perFrameTask, time));
    }

    private IEnumerator ProcPerFrameTask(DelayedTaskDelegate perFrameTask, float time)
    {
        yield return new WaitForSeconds(time);
        while (true)
        {
            try
            {
                if (null != perFrameTask)
                    perFrameTask();
            }
            catch (Exception ex)
            {
                string targetStr = "null";
                if (perFrameTask.Target != null)
                {
                    targetStr = perFrameTask.Target.ToString();
                }

                XHLog.Error("  协程终止，异常：  " + ex.Message + "\t  异常task.Method.Name：  " + perFrameTask.Method.Name +
                            "\t  异常task.Target：  " + targetStr);
            }

            // yield return null resumes on the next frame, so the task runs once per frame.
            yield return null;
        }
    }

    public delegate void DelayedTaskDelegate();
}
