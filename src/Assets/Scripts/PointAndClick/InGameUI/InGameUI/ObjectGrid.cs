/*
 * A probe point on a SetObject. While Activate is true, it raycasts each frame for a MapGrid with
 * no occupant, keeps that cell as CrashGrid, and highlights it.
 */
using UnityEngine;
using GarriVel;

namespace PointAndClick{
    public class ObjectGrid : MonoBehaviour
    {
        public bool Activate;

        public MapGrid CrashGrid;

        // Update is called once per frame
        void Update()
        {
            if (Activate)
            {
                // CrashGrid is cleared on every active frame and left untouched while inactive. On
                // release, SetObject therefore reads the hit from the last frame.
                CrashGrid = null;
                Debug.DrawRay(transform.position, transform.forward * 3000, Color.red);

                RaycastHit2D hit = Physics2D.Raycast(transform.position, transform.forward * 3000);

                if (hit && hit.transform.GetComponent<MapGrid>() && hit.transform.GetComponent<MapGrid>().SetObject == null) {
                    CrashGrid = hit.transform.GetComponent<MapGrid>();

                    hit.transform.GetComponent<MapGrid>().Activate = true;
                }
                    
            }
        }
    }
}
