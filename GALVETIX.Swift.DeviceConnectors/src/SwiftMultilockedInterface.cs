/*
 * Gives each instance a distinct index taken from a static counter that starts at 0 and rises by
 * one per construction. An instance equals only one that carries the same index.
 */
using System;

namespace GALVETIX.Swift.DeviceConnectors
{
	public class SwiftMultilockedInterface : SwiftInterface
	{
		private static UInt64 m_internalCounter;
		public UInt64 InterfaceIndex { get; }

		public SwiftMultilockedInterface()
		{
			InterfaceIndex = m_internalCounter++;
		}

		public override bool Equals(SwiftInterface other)
		{
			var target = other as SwiftMultilockedInterface;
			if (target == null)
			{
				return false;
			}

			return InterfaceIndex == target.InterfaceIndex;
		}
	}
}
