using Ionic.Zlib;
using GALVETIX.Swift.EL.Modules.CanLogModule.Bv4.Enums;

#region CargoWeight

#endregion
