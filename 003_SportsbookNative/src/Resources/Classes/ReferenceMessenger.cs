/*
 * Defines the app-wide messages for nav bar clicks and counts, language choice, page reload,
 * JavaScript evaluation, sportsbook page navigation and nav bar item changes. Each message is a
 * ValueChangedMessage wrapping its payload, paired with a Send helper that builds the payload and
 * publishes it on WeakReferenceMessenger.Default. Receivers register for a message type elsewhere,
 * and the weak messenger does not keep them alive. A send with no registered recipient has no
 * effect.
 */
namespace Sportsbook.Native.Resources.Classes;

using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;
using CustomObjects;
using Configs;
using Controls;

public static class ReferenceMessenger
{
	public class NavBarItemClickObject
	{
		public NavBarItemTypeEnum ItemType { get; set; }
		public string? NavigateTo { get; set; }
	}

	public class NavBarItemClick : ValueChangedMessage<NavBarItemClickObject>
	{
		public NavBarItemClick(NavBarItemClickObject value) : base(value)
		{
		}
	}

	/// <summary>
	/// navigateTo defaults to an empty string, so receivers get "" when no destination is given,
	/// while an explicit null passes through unchanged.
	/// </summary>
	public static void SendNavBarItemClick(NavBarItemTypeEnum typeEnum, string? navigateTo = "")
	{
		WeakReferenceMessenger.Default.Send(new NavBarItemClick(new NavBarItemClickObject() { ItemType = typeEnum, NavigateTo = navigateTo }));
	}

	public class NavBarItemCountObject
	{
		public NavBarItemTypeEnum ItemType { get; set; }
		public int Count { get; set; }
	}

	public class NavBarItemCount : ValueChangedMessage<NavBarItemCountObject>
	{
		public NavBarItemCount(NavBarItemCountObject value) : base(value)
		{
		}
	}

	/// <summary>
	/// Carries a count for one nav bar item type, so each publish updates the count of a single
	/// item type.
	/// </summary>
	public static void SendNavBarItemCount(NavBarItemTypeEnum typeEnum, int count)
	{
		WeakReferenceMessenger.Default.Send(new NavBarItemCount(new NavBarItemCountObject() { ItemType = typeEnum, Count = count }));
	}

	public class LanguageSelected : ValueChangedMessage<LanguageConfig>
	{
		public LanguageSelected(LanguageConfig value) : base(value)
		{
		}
	}

	public static void SendLanguageSelected(LanguageConfig language)
	{
		WeakReferenceMessenger.Default.Send(new LanguageSelected(language));
	}
	
	public class ReloadData : ValueChangedMessage<Type>
	{
		public ReloadData(Type value) : base(value)
		{
		}
	}

	/// <summary>
	/// The only payload is the page Type, so receivers tell which page is meant by comparing that
	/// type.
	/// </summary>
	public static void SendReloadData(Type pageType)
	{
		WeakReferenceMessenger.Default.Send(new ReloadData(pageType));
	}

	public class EvaluateJavaScript : ValueChangedMessage<string>
	{
		public EvaluateJavaScript(string value) : base(value)
		{
		}
	}

	/// <summary>
	/// The string is passed through unchanged as the script text.
	/// </summary>
	public static void SendEvaluateJavaScript(string post)
	{
		WeakReferenceMessenger.Default.Send(new EvaluateJavaScript(post));
	}

	/// <summary>
	/// Same shape as NavBarItemClickObject but wrapped in a distinct message type, so subscribers
	/// to nav bar clicks do not receive these navigation requests.
	/// </summary>
	public class SportsBookNavigateToPageObject
	{
		public NavBarItemTypeEnum ItemType { get; set; }
		public string? NavigateTo { get; set; }
	}

	public class SportsBookNavigateToPage : ValueChangedMessage<SportsBookNavigateToPageObject>
	{
		public SportsBookNavigateToPage(SportsBookNavigateToPageObject value) : base(value)
		{
		}
	}

	public static void SendSportsBookNavigateToPage(NavBarItemTypeEnum typeEnum, string? navigateTo = "")
	{
		WeakReferenceMessenger.Default.Send(new SportsBookNavigateToPage(new SportsBookNavigateToPageObject() { ItemType = typeEnum, NavigateTo = navigateTo }));
	}
	
	public class ChangeNavBarItem : ValueChangedMessage<NavBarItemTypeEnum>
	{
		public ChangeNavBarItem(NavBarItemTypeEnum value) : base(value)
		{
		}
	}

	public static void SendChangeNavBarItem(NavBarItemTypeEnum typeEnum)
	{
		WeakReferenceMessenger.Default.Send(new ChangeNavBarItem(typeEnum));
	}
}
