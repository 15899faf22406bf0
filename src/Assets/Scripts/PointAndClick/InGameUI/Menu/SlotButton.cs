/*
 * Forwards a completed click to SlotBasic.Activate; SlotBasic.Initialize sets this link.
 */
using UnityEngine;
using UnityEngine.EventSystems;


namespace PointAndClick{
    public class SlotButton : BasicMouseEvents
    {
        public SlotBasic SlotBasic;

        public override void Click(PointerEventData eventData)
        {
            base.Click(eventData);

            SlotBasic.Activate();
        }
    }
}
