/*
 * Empty subclass of ChatItem, used as ChatContentView's item type.
 */
using UnityEngine;

public class ChatContentItem : ChatItem
{
}
