/*
 * Serializable enums listing the choices for region, comparison, beacon comparison, text-send
 * target and string-slot conditions, each numbered from 0.
 */
using System;

namespace GALVETIX.Swift.EL.Objects.Decorator.Enums
{
	[Serializable]
	public enum EnumRegionCondition
	{
		Input,
		Output
	}

	[Serializable]
	public enum EnumLogicCondition
	{
		less,
		greater
	}

	[Serializable]
	public enum EnumLogicBeaconCondition
	{
		Equal,
		GreaterOrEqual,
		LessOrEqual,
		Greater,
		Less
	}

	[Serializable]
	public enum EnumSendTextCondition
	{
		Radios,
		RadioGroup
	}

	[Serializable]
	public enum EnumNumberString
	{
		String1,
		String2,
		String3,
		String4
	}
}
