using UnityEngine;
using UnityEngine.UI;
using Jalrivik.Model.Messages;

public class MessageView : MonoBehaviour
{
	public Text titleLabel;
	public Text bodyLabel;
	public Button dismissButton;

	/**
	Update display to show data from a Message
	*/
	public void DisplayMessage(Message aMessage)
	{
		// A null title or body hides its label instead of showing empty text.
		if (aMessage.TitleText != null)
		{
			titleLabel.text = aMessage.TitleText;
		}
		else
		{
			titleLabel.gameObject.SetActive(false);
		}

		if (aMessage.BodyText != null)
		{
			bodyLabel.text = aMessage.BodyText;
		}
		else
		{
			bodyLabel.gameObject.SetActive(false);
		}

		// Only the first response is used, as the dismiss button's caption; with no responses the
		// button is hidden.
		if (aMessage.Responses.Count > 0)
		{
			dismissButton.GetComponentInChildren<Text>().text = aMessage.Responses[0].ResponseText;
		}
		else
		{

			dismissButton.gameObject.SetActive(false);
		}

	}

	/**
	User tapped the dismiss button
	*/
	public void DidTapDismiss()
	{
		HideMessageView();
	}

	/**
	Remove Message view from the view hierarchy
	*/
	public void HideMessageView()
	{
		// Detaching from the canvas takes the view off screen, but the object itself is not
		// destroyed.
		transform.SetParent(null);
	}
}
