/*
 * One placement cell that holds its group, its sibling-index ID and its occupant. Each frame it
 * shows half-transparent white, or opaque red if an ObjectGrid flagged it since the last Update;
 * the flag is then cleared.
 */
using UnityEngine;
using UnityEngine.UI;
using GarriVel;

namespace PointAndClick{
    public class MapGrid : MonoBehaviour
    {
        public MapGridGroup GridGroup;
        public int GridID;

        public bool Activate;

      

        public SetObject SetObject;

        // Update is called once per frame
        void Update()
        {
            Color _color_ = Color.white;
            _color_.a = 0.5f;

            if (Activate)
            {
                _color_ = Color.red;

                

            }

            GetComponent<Image>().color = _color_;
            Activate = false;
        }
    }
}
