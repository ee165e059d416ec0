/*
 * Bundles a sequence number, primary and secondary payloads, a kind and a label into one settable
 * record.
 */
#nullable enable
public class MessageEnvelope
{
	public uint SequenceId { get; set; }

	public PrimaryPayload PrimaryItem { get; set; }

	public SecondaryPayload SecondaryItem { get; set; }

	public NativeHandle8 Kind { get; set; }

	public string Label { get; set; }
}
