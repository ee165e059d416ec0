/*
 * Event data that carries a byte array payload to subscribers.
 */
using System;

public class BinaryPayloadEventArgs : EventArgs
{
	public byte[] Payload { get; private set; }
}
