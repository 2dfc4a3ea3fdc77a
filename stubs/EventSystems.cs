// Stand-in for the Unity engine (not Unity): the UI event system with keyboard navigation. There
// is no layout, so the Buttons are navigated in the order they were made, and a mouse press is
// over no Button.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
        public bool sendNavigationEvents { get; set; } = true;
        public GameObject currentSelectedGameObject { get; private set; }

        public void SetSelectedGameObject(GameObject selected)
        {
            currentSelectedGameObject = selected;
        }

        void Update()
        {
            BaseInputModule module = gameObject.components.OfType<BaseInputModule>().FirstOrDefault(m => m.enabled);
            if (module)
            {
                module.Process();
            }
        }
    }

    public abstract class BaseInputModule : MonoBehaviour
    {
        protected EventSystem eventSystem
        {
            get { return GetComponent<EventSystem>(); }
        }

        public abstract void Process();
    }

    public class StandaloneInputModule : BaseInputModule
    {
        // Nothing in src/ handles update events.
        protected bool SendUpdateEventToSelectedObject()
        {
            return false;
        }

        /// <summary>
        /// In the frame an axis leaves 0, selects the next Button (down or right) or the previous
        /// one (up or left); true when the selection moved.
        /// </summary>
        protected bool SendMoveEventToSelectedObject()
        {
            World w = Engine.world;
            int step = 0;
            if (w.axes.Down("Vertical"))
            {
                step = w.axes.Value("Vertical") < 0f ? 1 : -1;
            }
            else if (w.axes.Down("Horizontal"))
            {
                step = w.axes.Value("Horizontal") > 0f ? 1 : -1;
            }
            List<GameObject> buttons = w.objects.Where(o => o.Active)
                .SelectMany(o => o.components.OfType<Button>())
                .OrderBy(b => b.id)
                .Select(b => b.gameObject)
                .ToList();
            if (step == 0 || buttons.Count == 0)
            {
                return false;
            }
            GameObject current = eventSystem.currentSelectedGameObject;
            GameObject next = buttons[Math.Clamp(buttons.IndexOf(current) + step, 0, buttons.Count - 1)];
            eventSystem.SetSelectedGameObject(next);
            return next != current;
        }

        /// <summary>
        /// In the frame Submit went down, invokes the selected Button's onClick.
        /// </summary>
        protected bool SendSubmitEventToSelectedObject()
        {
            GameObject selected = eventSystem.currentSelectedGameObject;
            Button button = selected ? selected.GetComponent<Button>() : null;
            if (!Input.GetButtonDown("Submit") || !button)
            {
                return false;
            }
            button.onClick.Invoke();
            return true;
        }

        /// <summary>
        /// Keyboard events first, then the mouse: a press clears the selection.
        /// </summary>
        public override void Process()
        {
            if (!SendUpdateEventToSelectedObject() && eventSystem.sendNavigationEvents && !SendMoveEventToSelectedObject())
            {
                SendSubmitEventToSelectedObject();
            }
            if (Input.GetKeyDown(KeyCode.Mouse0))
            {
                eventSystem.SetSelectedGameObject(null);
            }
        }
    }
}
