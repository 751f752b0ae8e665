/*
 * Manages the UI panels as a stack of instances under the root canvas, together with a map from
 * type to instance and a cache of loaded prefabs. PushPanel either re-shows the existing instance
 * of a type or instantiates one from the cached or freshly loaded prefab. It then raises every
 * Canvas and Renderer sorting order in that panel by an offset above the current top panel. Hiding
 * or popping a panel takes it off the stack and subtracts that offset again, so its orders return
 * to the prefab's values. The lazily created singleton also listens for loading and orientation
 * messages, dropping cached prefabs and switching the screen layout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MG004.Lib;
using Protocol;
using UnityEngine;
namespace MG004
{
    //UI面板管理
    public class UIManager
    {
        /// <summary>
        /// Cached prefab plus the lower-cased asset path it was loaded from. UnLoadUnusedPrefab
        /// passes that path to AssetLoader.Unload.
        /// </summary>
        private class PrefabInfo
        {
            public GameObject prefab;
            public string assetPath;
        }


        /// <summary>
        /// Runs only when GetInstance first creates the manager, so the three message listeners are
        /// registered a single time.
        /// </summary>
        private UIManager()
        {
            Singleton<MessageCenter>.Instance.AddEventListener(eGameLogicEventType.StartLoading, UnLoadUnusedPrefab);
            Singleton<MessageCenter>.Instance.AddEventListener(eGameLogicEventType.ScreenOrientation2Portrait, ScreenOrientation2Portrait);
            Singleton<MessageCenter>.Instance.AddEventListener(eGameLogicEventType.ScreenOrientation2Landscape, ScreenOrientation2Landscape);
        }

        /// <summary>
        /// Locks the screen to portrait and sets the canvas scaler's reference resolution to
        /// 750x1334. The landscape handler uses the swapped pair.
        /// </summary>
        private void ScreenOrientation2Portrait(object o)
        {
            Screen.orientation = ScreenOrientation.Portrait;
            Screen.autorotateToPortrait = true;
            Screen.autorotateToPortraitUpsideDown = true;
            Screen.autorotateToLandscapeLeft = false;
            Screen.autorotateToLandscapeRight = false;
            Vector2 referenceResolution = new Vector2(750.0f, 1334.0f);
            Game.GetRootCanvasScaler().referenceResolution = referenceResolution;
        }

        private void ScreenOrientation2Landscape(object o)
        {
            Screen.orientation = ScreenOrientation.LandscapeLeft;
            Screen.autorotateToPortrait = false;
            Screen.autorotateToPortraitUpsideDown = false;
            Screen.autorotateToLandscapeLeft = true;
            Screen.autorotateToLandscapeRight = true;

            // Orientation is first fixed to LandscapeLeft, and the coroutine switches it to
            // AutoRotation a frame later. Rotation then stays limited to the two landscape sides
            // enabled above.
            DelayedTask.Instance.StartCoroutine(DelayAutoRotation());

            Vector2 referenceResolution = new Vector2(1334.0f, 750.0f);
            Game.GetRootCanvasScaler().referenceResolution = referenceResolution;
        }

        /// <summary>解决第一次Screen.orientation自动旋转失效问题</summary>
        private IEnumerator DelayAutoRotation()
        {
            yield return null;
            Screen.orientation = ScreenOrientation.AutoRotation;
        }

        // 获取单例
        private static UIManager manager;
        /// <summary>
        /// Creates the manager on first access and returns the same instance after that.
        /// </summary>
        public static UIManager GetInstance
        {
            get
            {
                if (manager == null)
                {
                    manager = new UIManager();
                }
                return manager;
            }
        }

        /// <summary>
        /// Offset given to the first panel pushed onto an empty stack. Each later panel starts one
        /// above the top panel's curMaxDepth.
        /// </summary>
        private const int lowDepth = 1000;

        // 创建的界面字典
        private Dictionary<UIPanelTypeEnum, BasePanel> dicPanelBase = new Dictionary<UIPanelTypeEnum, BasePanel>();
        /// <summary>
        /// Panel stack, with the top at the end. It holds only shown panels, while dicPanelBase
        /// also keeps hidden instances so they can be reused.
        /// </summary>
        private List<BasePanel> BasePanelList = new List<BasePanel>();
        /// <summary>
        /// Prefab cache by panel type. PreloadPanel and PushPanel fill it; UnLoadUnusedPrefab and
        /// ClearPanelPool empty it.
        /// </summary>
        private Dictionary<UIPanelTypeEnum, PrefabInfo> panelPool = new Dictionary<UIPanelTypeEnum, PrefabInfo>();

        /// <summary>预加载UIPanel，产生界面Prefab缓存</summary>
        public IEnumerator PreloadPanel(UIPanelTypeEnum panelType, DataLocation dataLocation = DataLocation.Lobby, Action finish = null)
        {
            // An already cached type returns at once, and finish is not invoked in that case.
            if (panelPool.ContainsKey(panelType)) { yield break; }

            string panelPath = GetPanelPath(panelType);// 获取UI界面的路径
            string assetPath = Define.GetDataRootPath(dataLocation) + panelPath;
            // Waits for the loader coroutine to complete before reading the asset from the loader.
            yield return DelayedTask.Instance.StartCoroutine(Singleton<AssetLoader>.Instance.LoadSync(assetPath));
            GameObject bundleprefab = Singleton<AssetLoader>.Instance.GetDataAsset(assetPath) as GameObject;

            PrefabInfo prefabInfo = new PrefabInfo
            {
                assetPath = assetPath.ToLower(),
                prefab = bundleprefab
            };

            panelPool[panelType] = prefabInfo;

            finish?.Invoke();
        }

        // 推送界面，打开界面 中间会先通过PreloadPanel从streamingAssets、persistentDataPath加载Prefab，已经预加载则跳过
        public IEnumerator PushPanel(UIPanelTypeEnum panelType, DataLocation dataLocation = DataLocation.Lobby, Action<BasePanel> PushPanelCb = null, bool IsSingleton = true)
        {
            // With IsSingleton, an existing instance of the type is re-shown and moved to the top
            // instead of creating another. Otherwise a new instance is always made from the
            // prefab.
            BasePanel panel = null;    //得到当前UI界面的panel（BasePanel实例）
            bool IsNeedInstantiate = true;     //是否需要实例化UI界面

            // 先检查IsSingleton对应界面的Panel是否存在，存在则显示，同时设为栈顶界面，
            if (IsSingleton)
            {
                // 尝试从字典中获取panel
                dicPanelBase.TryGetValue(panelType, out panel);
                // 判断如果没获取到，则表示界面未打开
                if (panel != null)
                {
                    IsNeedInstantiate = false; //不需要实例一个新界面
                    panel.gameObject.SetActive(true);//激活面板，使对象显示到场景中
                    // A panel still on the stack is taken off first, its orders back to the prefab's,
                    // so it is moved to the top once rather than added and shifted a second time.
                    if (BasePanelList.Remove(panel))
                        RRecoverSortOrder(panel.transform, panel.lastMaxDepth);
                    panel.lastMaxDepth = getCurrMaxDepth();//当预加载完所有UI的panel后，将BasePanelList中panel的curMaxDepth值设置
                    panel.curMaxDepth = RChangeSortOrder(panel.transform);
                    BasePanelList.Add(panel);//将这个加载了的UI界面panel添加到表示UI界面栈的数据结构BasePanelList中
                }
            }
            // 加载该界面
            if (IsNeedInstantiate)
            {
                GameObject bundleprefab;
                // 使用了预加载则用预加载的资源加载界面
                if (panelPool.ContainsKey(panelType))
                {
                    bundleprefab = panelPool[panelType].prefab;
                }
                else
                {
                    // 获取UI界面的路径
                    string panelPath = GetPanelPath(panelType);
                    // 异步读取
                    string assetPath = Define.GetDataRootPath(dataLocation) + panelPath;
                    // Loads the same way as PreloadPanel, so the prefab is cached and later pushes
                    // of this type skip the load.
                    yield return DelayedTask.Instance.StartCoroutine(Singleton<AssetLoader>.Instance.LoadSync(assetPath));
                    bundleprefab = Singleton<AssetLoader>.Instance.GetDataAsset(assetPath) as GameObject;

                    PrefabInfo prefabInfo = new PrefabInfo
                    {
                        assetPath = assetPath.ToLower(),
                        prefab = bundleprefab
                    };

                    panelPool[panelType] = prefabInfo;
                }


                // Parented under the root canvas without keeping its world position. The transform
                // is then reset so the prefab's local layout applies.
                GameObject go = GameObject.Instantiate(bundleprefab, Game.GetRootCanvas(), false);
                go.transform.localPosition = Vector3.zero;
                go.transform.localEulerAngles = Vector3.zero;
                go.transform.localScale = Vector3.one;
                go.name = panelType.ToString();
                panel = go.GetComponent<BasePanel>();
                panel.panelType = panelType;
                // The new instance replaces any entry for the type, even when IsSingleton is
                // false, so the map points at the most recent instance.
                dicPanelBase[panelType] = panel;
                // 当预加载完所有UI的panel后，将BasePanelList中panel的curMaxDepth值设置
                panel.lastMaxDepth = getCurrMaxDepth();//返回之前的栈顶界面curMaxDepth+1，是面板panel的curMaxDepth的最小值，其准确值是BasePanelList中panel1的curMaxDepth值+panel的所有子UI条目个数；若没有则返回 lowDepth
                panel.curMaxDepth = RChangeSortOrder(panel.transform);//重新计算 栈顶界面 的curMaxDepth值，即其UI所有条目个数
                BasePanelList.Add(panel);//将这个加载了的UI界面panel添加到表示UI界面栈的数据结构BasePanelList中
            }

            // OnShow runs for both reused and new panels, before the callback receives the panel.
            panel.OnShow();

            PushPanelCb?.Invoke(panel);
        }

        /// <summary>
        /// Only forgets the cached prefab references. Unlike UnLoadUnusedPrefab, it does not ask
        /// the loader to unload them.
        /// </summary>
        public void ClearPanelPool()
        {
            panelPool.Clear();
        }

        private void UnLoadUnusedPrefab(object o)
        {
            // Keys are gathered first because a Dictionary cannot be changed while it is being
            // enumerated. The disclaimer and hotfix prefabs stay cached.
            List<UIPanelTypeEnum> unloadList = new List<UIPanelTypeEnum>();
            foreach (var item in panelPool)
            {
                UIPanelTypeEnum panel = item.Key;
                if (panel == UIPanelTypeEnum.PanelDisclaimer ||
                    panel == UIPanelTypeEnum.PanelHotfix)
                {
                    continue;
                }
                unloadList.Add(item.Key);
            }

            foreach (var item in unloadList)
            {
                // The path is read before the entry is removed. Only the cached prefab is
                // unloaded; panel instances already created are left in place.
                var assetPath = panelPool[item].assetPath;
                panelPool.Remove(item);
                Singleton<AssetLoader>.Instance.Unload(assetPath);
            }
        }

        //根据 panelType 获取 该界面的实际路径
        public string GetPanelPath(UIPanelTypeEnum panelType)
        {
            // An unknown type leaves path null, and concatenating with null yields just "Panel/".
            UIPanelTypeData.dicPanelPath.TryGetValue(panelType, out var path);
            return "Panel/" + path;
        }

        /// <summary>添加面板并还设置对应层级数，提供一些面板做特殊情况</summary>
        public void OnlyPushBasePanel(BasePanel basePanel)
        {
            // -1 marks a panel that is not on the stack, which keeps a second push from adding it
            // twice. lastMaxDepth keeps the offset so a pop or hide takes it off again.
            if (basePanel.curMaxDepth == -1)
            {
                basePanel.lastMaxDepth = getCurrMaxDepth();
                basePanel.curMaxDepth = RChangeSortOrder(basePanel.transform); //重新设置 栈顶界面 的curMaxDepth值
                BasePanelList.Add(basePanel);
            }
        }
        /// <summary>添加面板并还设置对应层级数，提供一些面板做特殊情况</summary>
        public void OnlyPopBasePanel(BasePanel basePanel)
        {
            int index = BasePanelList.IndexOf(basePanel);

            if (index != -1)
            {
                // Sorting orders go back by the offset the push added, so a later push starts from
                // the prefab's values.
                BasePanelList.RemoveAt(index);
                basePanel.curMaxDepth = -1;
                RRecoverSortOrder(basePanel.transform, basePanel.lastMaxDepth);
            }
        }

        // 关闭界面,isHide 是否是隐藏界面，false是销毁界面
        public void CloseWin(BasePanel window, bool isHide = true)
        {
            // A hidden panel keeps its dicPanelBase entry, so a later singleton PushPanel re-shows
            // it. A destroyed one loses the entry.
            if (window == null) return;

            if (isHide == false && dicPanelBase.ContainsKey(window.panelType))
            {
                dicPanelBase.Remove(window.panelType);
            }

            int index = BasePanelList.IndexOf(window);

            if (-1 != index)//获取 所要关闭的 和 BasePanelList中该界面 一样的实例对象panel
            {
                BasePanel panel = BasePanelList[index];
                // OnExit runs only for a panel that was found on the stack.
                panel.OnExit();
                if (isHide)
                {
                    // Hiding resets curMaxDepth to -1 and subtracts the push offset. Re-showing
                    // through PushPanel or OnlyPushBasePanel then applies a fresh offset to the
                    // prefab's values.
                    window.curMaxDepth = -1;
                    panel.gameObject.SetActive(false);//通过panel.gameObject获取到界面预设体，然后设为隐藏
                    RRecoverSortOrder(panel.transform, panel.lastMaxDepth);
                }
                else
                {
                    // The object is destroyed, so its sorting orders are not restored.
                    GameObject.Destroy(panel.gameObject);//通过panel.gameObject获取到界面预设体，然后销毁该界面
                }
                BasePanelList.RemoveAt(index);//界面关闭，将该界面panel从BasePanelList中移除
            }
        }

        // 关闭面板，根据window名获取面板，即关闭面板必须要有面板名范围
        public void CloseWin(UIPanelTypeEnum windowName)
        {
            // Walks from the top down so that RemoveAt does not shift entries still to be visited.
            // Every stacked instance of the type is destroyed, and OnExit is not called.
            for (int i = BasePanelList.Count; i > 0; i--)
            {
                if (BasePanelList[i - 1] != null && BasePanelList[i - 1].panelType == windowName)
                {
                    GameObject.Destroy(BasePanelList[i - 1].gameObject);
                    BasePanelList.RemoveAt(i - 1);
                }

            }
            if (dicPanelBase.ContainsKey(windowName))
            {
                dicPanelBase.Remove(windowName);
            }
        }

        // 清空面板的时机是打开了严重的相互覆盖的界面
        public void ClearPanel()
        {
            // Destroys every stacked panel, and every hidden one still in the dictionary, without
            // OnExit; the prefab cache in panelPool is kept.
            for (int i = BasePanelList.Count; i > 0; i--)
            {
                if (BasePanelList[i - 1] != null)
                {
                    GameObject.Destroy(BasePanelList[i - 1].gameObject);
                }
            }
            foreach (BasePanel hidden in dicPanelBase.Values)
            {
                if (hidden != null)
                {
                    GameObject.Destroy(hidden.gameObject);
                }
            }
            // Both containers are cleared only after the loops, so the map's hidden instances can
            // still be enumerated for destruction.
            dicPanelBase.Clear();
            BasePanelList.Clear();
        }





        //修改界面的层级深度，会递归修改整个UI界面里的所有条目(Canvas、MeshRenderer、ParticleRenderer层级深度都会被修改)
        //并返回 BasePanelList 里面 t2界面（若当前界面的前一个界面） 的curMaxDepth+1 和 界面t的curMaxDepth中最大的一个值
        public static int RChangeSortOrder(Transform t)
        {
            // Uses the current top offset as d. For example, with an empty stack and a prefab
            // whose canvases have orders 0 and 5, they become 1000 and 1005, and 1005 is returned
            // as the panel's curMaxDepth.
            return RChangeSortOrder(t, GetInstance.getCurrMaxDepth());
        }

        public static int RChangeSortOrder(Transform t, int d)
        {
            int currMax = d;// 把传进来的normalCanvas+1的值设置为当前最大的界面层级
            //修改该obj的界面层级，若该界面有Canvas或者Renderer,那么以下值二者取一个更大的值；若没有则还是 当前界面层级最大值
            currMax = compareInt(currMax, ChangeSortOrder(t, d));
            if (t.childCount > 0)  // 如果该obj有子UI条目，进入递归，获取或者修改层级
            {
                for (int i = 0; i < t.childCount; i++)
                {
                    Transform tChild = t.transform.GetChild(i);
                    currMax = compareInt(currMax, RChangeSortOrder(tChild, d));
                }
            }
            // The result is never below d, even when no object in the tree has a Canvas or
            // Renderer.
            return currMax;
        }

        /// <summary>
        /// A Canvas takes precedence over a Renderer on the same object, so only one of them is
        /// shifted. RecoverSortOrder checks in the same order, so the same component is shifted
        /// back.
        /// </summary>
        public static int ChangeSortOrder(Transform t, int d)
        {
            int currMax = d;// 把传进来的normalCanvas+1的值设置为当前最大的界面层级
            Canvas c = t.GetComponent<Canvas>();
            // 如果该obj有Canvas组件则修改层级,暂时不支持嵌套Canvas，以下记录MeshRenderer的SortOrder
            if (c)
            {
                c.sortingOrder += d;
                if (currMax < c.sortingOrder)
                {
                    currMax = c.sortingOrder;
                }
                return currMax;
            }
            //修改 MeshRenderer的SortOrder,Pat为例子
            Renderer r = t.GetComponent<Renderer>();
            if (r)
            {
                r.sortingOrder += d;
                if (currMax < r.sortingOrder)
                {
                    currMax = r.sortingOrder;//修改 界面最大层级currMax
                }
            }
            return currMax;
        }

        // 取a，b之间最大的值返回
        static private int compareInt(int A, int B)
        {
            return A < B ? B : A;
        }

        //递归(回)复原界面的层级深度，会递归修改整个UI界面里的所有条目(Canvas、MeshRenderer、ParticleRenderer层级深度都会被修改)
        public static void RRecoverSortOrder(Transform t, int deltaDepth)
        {
            // d must be the offset that RChangeSortOrder applied, which callers store in
            // lastMaxDepth. Subtracting any other value leaves the orders shifted.
            RecoverSortOrder_Recursion(t, deltaDepth);
        }

        public static void RecoverSortOrder_Recursion(Transform t, int d)
        {
            RecoverSortOrder(t, d);
            //修改该obj的界面层级,NormalCanvas上都有Canvas组件，暂时不支持嵌套Canvas)
            if (t.childCount > 0)               // 如果该obj有子UI条目，进入递归，获取或者修改层级
            {
                for (int i = 0; i < t.childCount; i++)
                {
                    Transform tChild = t.transform.GetChild(i);
                    RecoverSortOrder_Recursion(tChild, d);
                }
            }
        }

        public static void RecoverSortOrder(Transform t, int d)
        {
            Canvas c = t.GetComponent<Canvas>();
            if (c)
            {
                c.sortingOrder -= d;//修改层级
            }
            else
            {
                //修改 MeshRenderer的SortOrder,Pat为例子
                Renderer r = t.GetComponent<Renderer>();
                if (r)
                {
                    r.sortingOrder -= d;
                }
            }
        }

        // 获取目前最大的界面层级，返回 栈顶界面 的curMaxDepth + 1
        public int getCurrMaxDepth()
        {
            // Null entries at the top are dropped first, including destroyed panels, which Unity
            // compares equal to null. For example, a top panel with curMaxDepth 1005 gives 1006.
            while (BasePanelList.Count > 0)
            {
                if (BasePanelList[BasePanelList.Count - 1] == null)
                {
                    BasePanelList.RemoveAt(BasePanelList.Count - 1);
                    continue;
                }

                return BasePanelList[BasePanelList.Count - 1].curMaxDepth + 1;
            }
            return lowDepth;
        }

        public UIPanelTypeEnum getTopPanelType()
        {
            // Does the same null cleanup as getCurrMaxDepth. An empty stack gives
            // UIPanelTypeEnum.None.
            while (BasePanelList.Count > 0)
            {
                if (BasePanelList[BasePanelList.Count - 1] == null)
                {
                    BasePanelList.RemoveAt(BasePanelList.Count - 1);
                    continue;
                }

                return BasePanelList[BasePanelList.Count - 1].panelType;
            }
            return UIPanelTypeEnum.None;
        }

        public BasePanel getTopPanel()
        {
            // After the same null cleanup, returns null when the stack is empty.
            while (BasePanelList.Count > 0)
            {
                if (BasePanelList[BasePanelList.Count - 1] == null)
                {
                    BasePanelList.RemoveAt(BasePanelList.Count - 1);
                    continue;
                }

                return BasePanelList[BasePanelList.Count - 1];
            }

            return null;
        }
    }
}
