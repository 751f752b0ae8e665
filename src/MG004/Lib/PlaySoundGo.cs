/*
 * Plain holder that pairs a GameObject with its AudioSource and has no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MG004.Lib
{
    public class PlaySoundGo
    {
        public GameObject Go;
        public AudioSource AsComponent;
    }
}
