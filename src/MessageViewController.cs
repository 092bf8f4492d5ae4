/*
 * Instantiates the MessageView prefab, places it under the first Canvas found at the origin with
 * unit scale, and forwards messages to its MessageView component.
 */
using UnityEngine;
using UnityEngine.UI;
using Jalrivik.Model.Messages;

public class MessageViewController : MonoBehaviour
{
	private GameObject messageView;
	private MessageView messageController;

	/**
	Load a Message view controller
	*/
	public void Load()
	{
		messageView = (GameObject)Instantiate(Resources.Load("GUI/MessageController/MessageView"));
		messageView.name = "MessageView";
		Canvas parentCanvas = FindObjectOfType<Canvas>();
		// Without a Canvas the view stays unparented and messageController is never set.
		if (parentCanvas != null)
		{
			messageView.transform.SetParent(parentCanvas.transform);
			messageController = messageView.GetComponentInChildren<MessageView>();
			messageView.transform.localPosition = Vector3.zero;
			messageView.transform.localScale = Vector3.one;
		}
	}

	/**
	Display a Message
	*/
	public void ShowMessage(Message aMessage)
	{
		messageController.DisplayMessage(aMessage);
	}

}
