/*
 * Replaces the standalone module's processing so that only the selected object gets update, move
 * and submit events, and no pointer or cancel events are sent.
 */
using UnityEngine;
using UnityEngine.EventSystems;

internal class OnlyKeyboardInputModule : StandaloneInputModule
{
    public override void Process()
    {
        bool usedEvent = SendUpdateEventToSelectedObject();

        if (eventSystem.sendNavigationEvents)
        {
            // Move is tried only if the update event was not used, and submit only if neither was.
            if (!usedEvent)
                usedEvent |= SendMoveEventToSelectedObject();

            if (!usedEvent)
                SendSubmitEventToSelectedObject();
        }
    }
}
