/// <summary>
/// Read-only pair: a string label and its ContextInfo item.
/// </summary>
public interface ILocalizedStrings
{
	string Label { get; }

	ContextInfo Item { get; }
}
