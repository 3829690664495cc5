using System.Collections;
using UnityEngine.EventSystems;

// Abstracted interface for the game to call on the rendering process
// Should allow us to use a different rendering method for, for example, testing process or other interfaces

public interface IRenderMessageTarget : IEventSystemHandler
{
    /// <summary>
    /// Inherits IEventSystemHandler so Unity's ExecuteEvents can deliver these calls to whichever
    /// component implements this interface.
    /// </summary>
    void AddInput(int choice);
    void AddInterestMessage(ArrayList responses, bool gameSuccess, bool gameOver);
    void AddPlayerMessage(ArrayList choices);
    void RemoveLastInput();
    void ClearInput();
    void SetSendButtonState(bool state);
    void SetBackButtonState(bool state);
    void SetResponseButtonState(string id, bool state);
}
