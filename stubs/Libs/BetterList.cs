// Replacement for NGUI's BetterList<T> (a growable array with a public size): only what the game's scripts use.
using System;
using System.Collections.Generic;

public class BetterList<T>
{
	T[] buffer = new T[8];

	// Number of items in use; buffer may be longer.
	public int size = 0;

	public T this[int i]
	{
		get
		{
			if (i < 0 || i >= size)
			{
				throw new ArgumentOutOfRangeException("i");
			}
			return buffer[i];
		}
		set
		{
			if (i < 0 || i >= size)
			{
				throw new ArgumentOutOfRangeException("i");
			}
			buffer[i] = value;
		}
	}

	public void Add(T item)
	{
		if (size == buffer.Length)
		{
			Array.Resize(ref buffer, buffer.Length * 2);
		}
		buffer[size++] = item;
	}

	public bool Contains(T item)
	{
		EqualityComparer<T> cmp = EqualityComparer<T>.Default;
		for (int i = 0; i < size; i++)
		{
			if (cmp.Equals(buffer[i], item))
			{
				return true;
			}
		}
		return false;
	}

	// Keeps the buffer; only the count goes back to zero.
	public void Clear()
	{
		Array.Clear(buffer, 0, size);
		size = 0;
	}
}
