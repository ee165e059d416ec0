/*
 * Attribute tagging fields only with a quick-chat menu item kind.
 */
using System;

[AttributeUsage(AttributeTargets.Field)]
public class ChatMenuAttribute : Attribute
{
	public QuickChatMenuItem.MenuItemKind MenuItem;
}
