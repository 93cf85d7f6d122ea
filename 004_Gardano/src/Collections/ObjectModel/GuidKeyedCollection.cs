/*
 * A dictionary from Guid keys to values of T that adds no members.
 */
using System;
using System.Collections.Generic;

namespace Gardano.Collections.ObjectModel
{
	public class GuidKeyedCollection<T> : Dictionary<Guid, T>
	{
	}
}
