/*
 * Lazily creates one shared ScriptableObject and uses it to display messages. Each ShowMessage
 * call instantiates the MessageViewController prefab, calls Load to build the view and then
 * ShowMessage to fill it.
 */
using UnityEngine;
using Jalrivik.Model.Messages;

public class MessageHandler : ScriptableObject
{
	private static MessageHandler _sharedHandler;

	/**
	Shared instance of the Message handler
	*/
	public static MessageHandler SharedHandler()
	{
		if (_sharedHandler == null)
		{
			_sharedHandler = (MessageHandler)ScriptableObject.CreateInstance(typeof(MessageHandler));
			// Keeps the shared instance alive across scene loads so the static field stays valid.
			DontDestroyOnLoad(_sharedHandler);
		}

		return _sharedHandler;
	}

	/**
	Display a Message Instance
	*/
	public void ShowMessage(Message aMessage)
	{
		GameObject messageViewController = (GameObject)Instantiate(Resources.Load("GUI/MessageController/MessageViewController"));
		messageViewController.name = "MessageViewController";
		MessageViewController messageController = messageViewController.GetComponent<MessageViewController>();
		// Load has to run first because it sets the view reference that ShowMessage uses.
		messageController.Load();
		messageController.ShowMessage(aMessage);

	}
}
