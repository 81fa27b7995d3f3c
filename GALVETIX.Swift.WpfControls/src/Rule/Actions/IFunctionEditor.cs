/*
 * ShowFunctionEditor takes a function, an object parent control and the configuration, and returns
 * a bool; GetDescriptionText also takes the event module and returns bool-and-string pairs.
 */
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Objects;
using System.Collections.Generic;

namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    public interface IFunctionEditor
    {
        bool ShowFunctionEditor(SwiftElFunction function, object parentControl, SwiftElConfiguration elConfig);
        List<KeyValuePair<bool,string>> GetDescriptionText(SwiftElFunction function, SwiftElConfiguration elConfig, SwiftElEventModule rule);
    }
}
