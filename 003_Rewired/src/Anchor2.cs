/*
 * Names four value kinds by type; implicit values run Boolean 0 to String 3.
 */
using System;

public enum Anchor2
{
	Boolean,
	Int64,
	Double,
	String
}
