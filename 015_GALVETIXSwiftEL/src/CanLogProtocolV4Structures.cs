using Ionic.Zlib;
using GALVETIX.Swift.Backbone.Enums;
using GALVETIX.Swift.EL.Modules.CanLogModule.Bv4.Enums;
using GALVETIX.Swift.EL.Modules.ExceptionHanler;
using GALVETIX.Swift.EL.Modules.SwiftForwardDataModule;
using GALVETIX.Swift.EL.Objects.Datagramm;

#region CargoWeight

#endregion
