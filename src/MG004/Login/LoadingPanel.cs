using UnityEngine;
using UnityEngine.UI;

namespace MG004.Login
{
    /// <summary>
    /// Loading panel shown while the user land loads: once ManagerRoot has preloaded the panels and
    /// started MainGameMap (LoginStep 10) it hands on to LoginController.LoadingDoneProcess.
    /// </summary>
    public class LoadingPanel : BasePanel
    {
        public Slider progress;
        private bool isDone;

        private void Update()
        {
            if (isDone)
            {
                return;
            }
            if (Singleton<LoginModel>.Instance.LoginStep == 10)
            {
                isDone = true;
                progress.value = 1;
                PRIDENO.Lib.XHLog.Log("LoadingPanel: user land loaded and panels preloaded, entering MainGameMap");
                Singleton<LoginController>.Instance.LoadingDoneProcess();
                return;
            }
            // Creeps towards 90% until the loading is done.
            progress.value = Mathf.Clamp(progress.value + Time.deltaTime * 0.3f, 0, 0.9f);
        }

        // Lets the waiting MainGameMap activate.
        public void LoadGameMap()
        {
            Singleton<LoginController>.Instance.AsyncSceneMap.allowSceneActivation = true;
        }
    }
}
