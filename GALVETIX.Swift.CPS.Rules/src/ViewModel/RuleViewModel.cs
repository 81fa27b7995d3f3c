/*
 * View model that builds and edits one Rule, creating its event, actions and conditions by
 * reflection from names and opening each element's setup dialog. AddWindowOtherCommand feeds
 * AddElement, which maps a name through DictionaryInstanceView.AllInstanceOfModels to a type in
 * Rule's assembly, names the instance via HelperNames, places or defers it in the Rule, validates
 * the Rule and may call HelpAddWindow. OpenOtherCommand finds an existing action or condition by
 * name and hands it to HelpAddWindow. HelpAddWindow snapshots the element, shows its dialog
 * modally with the element as DataContext, then restores the snapshot or keeps the edits depending
 * on the dialog's Tag.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GALVETIX.Swift.CPS.Rules.Helper;
using GALVETIX.Swift.CPS.Rules.Properties;
using GALVETIX.Swift.EL.Enums.SwiftEvents;
using GALVETIX.Swift.EL.Functions.TreceEventFunctions;
using GALVETIX.Swift.EL.Objects.Decorator;
using GALVETIX.Swift.EL.Objects.Decorator.Actions;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.MessageBox;
using SwiftMessageBox = GALVETIX.Swift.MessageBox.MessageBox;

namespace GALVETIX.Swift.CPS.Rules.ViewModel
{
    using Ionic.Zip;

    using GALVETIX.Swift.CPS.Rules.View;

    /// <summary>
    ///     Модель правила.
    /// </summary>
    public class RuleViewModel : BusinessEntityBase
    {
        #region Rule

        /// <summary>
        ///     Активное окно в RuleMasterView.
        /// </summary>
        private string _activeWindow = string.Empty;

        /// <summary>
        /// Name of the open setup window; OpenOther clears it on every call, and the setter raises
        /// PropertyChanged only on a real change.
        /// </summary>
        public string ActiveOpenWindow
        {
            get { return _activeWindow; }
            set
            {
                if (_activeWindow != value)
                {
                    _activeWindow = value;
                    RaisePropertyChanged("ActiveOpenWindow");
                }
            }
        }

        /// <summary>
        ///     Выбранный Event.
        /// </summary>
        private int _event = -1;

        /// <summary>
        ///     Выбранный Actions.
        /// </summary>
        private int _action = -1; 

        /// <summary>
        /// Selected index in the events list; -1 means nothing is selected, and
        /// AddWindowOtherSetting resets it to -1 after each add.
        /// </summary>
        public int SelectItem
        {
            get { return _event; }
            set
            {
                if (_event != value)
                {
                    _event = value;
                    RaisePropertyChanged("SelectItem");
                }
            }
        }

        /// <summary>
        /// Selected index in the actions list, with the same -1 convention as SelectItem.
        /// </summary>
        public int SelectItemActions
        {
            get { return _action; }
            set
            {
                if (_action != value)
                {
                    _action = value;
                    RaisePropertyChanged("SelectItemActions");
                }
            }
        }

        #endregion

        #region RuleWindow

        /// <summary>
        ///     Правило.
        /// </summary>
        private Rule _rule;

        #endregion

        #region RuleWindow

        public Rule Rule
        {
            get { return _rule; }
            set
            {
                if (_rule != value)
                {
                    _rule = value;

                    // Reads the rule just assigned: EventName follows its NameType only when that
                    // rule has an event, otherwise the previous EventName stays.
                    if (Rule.Events != null)
                    {
                        EventName = _rule.NameType;
                    }

                    RaisePropertyChanged("Rule");
                }
            }
        }

        /// <summary>
        ///     Событие.
        /// </summary>
        private string _eventName = null;

        /// <summary>
        ///     Событие.
        /// </summary>
        public string EventName
        {
            get { return _eventName; }
            set
            {
                if (_eventName != value)
                {
                    _eventName = value;
                    RaisePropertyChanged("EventName");
                }
            }
        }

        #endregion

        /// <summary>
        ///     Добавление Between экранов.
        /// </summary>
        private ICommand _AddWindowOtherCommand;

        /// <summary>
        ///     Открытие Between экрана.
        /// </summary>
        private ICommand _OpenOtherCommand;

        /// <summary>
        ///     Команда открытия Between экрана.
        /// </summary>
        public ICommand OpenOtherCommand
        {
            get
            {
                // Created lazily on first read and then reused, so bindings always get the same
                // instance; the command parameter must be a string array.
                if (_OpenOtherCommand == null)
                {
                    _OpenOtherCommand = new RelayCommand<string[]>(p => OpenOther(p));
                }

                return _OpenOtherCommand;
            }
        }

        /// <summary>
        ///     Команда добавления Between экрана.
        /// </summary>
        public ICommand AddWindowOtherCommand
        {
            get
            {
                if (_AddWindowOtherCommand == null)
                {
                    _AddWindowOtherCommand = new RelayCommand<string[]>(p => AddWindowOtherSetting(p));
                }

                return _AddWindowOtherCommand;
            }
        }

        /// <summary>
        ///     Конструктор.
        /// </summary>
        public RuleViewModel()
        {
            // Goes through the Rule setter, so the EventName logic runs for this new Rule as well.
            Rule = new Rule();
        }
		
		/// <summary>
        ///     Регион
        /// </summary>
        public ObservableCollection<SwiftElRegion> Regions2 = new ObservableCollection<SwiftElRegion>();


        /// <summary>
        ///     Открытие Between экрана.
        /// </summary>
        private void OpenOther(string[] param)
        {

            // Expects exactly four non-empty strings: an element name whose last dot-separated
            // segment identifies it, the list kind "Actions" or "Conditions", a value to look up
            // in AllInstanceOfModels, and a fourth that is only checked for presence.
            if (param != null && param.Length == 4 && !string.IsNullOrEmpty(param[0]) && !string.IsNullOrEmpty(param[1])
                && !string.IsNullOrEmpty(param[2]) && !string.IsNullOrEmpty(param[3]))
            {
                IModels model = null;

                // Reverse lookup: takes the first key whose value equals param[2], in dictionary
                // enumeration order; with no match nameEvent stays empty and no window opens.
                var nameEvent = DictionaryInstanceView.AllInstanceOfModels.Any(x => x.Value == param[2])
                    ? DictionaryInstanceView.AllInstanceOfModels.Where(x => x.Value == param[2]).FirstOrDefault().Key
                    : "";

                

                if (param[1] == "Actions")
                {
                    if (Rule.ActionList.Any())
                    {
                        // For example param[0] "A.B.Siren1" is matched by CheckName against
                        // "Siren1"; with no match model stays null.
                        model =
                            Rule.ActionList.Where(y => y.CheckName(param[0].Split('.').Last()))
                                .FirstOrDefault() as IModels;
                    }
                }
                else if (param[1] == "Conditions")
                { 
                    if (Rule.ConditionList.Any())
                    {
                        model = 
                            Rule.ConditionList.Where(y => y.CheckName(param[0].Split('.').Last())).FirstOrDefault() as IModels;
                    }
                }

                // A window opens only when the key has an entry in eventsDict, which HelpAddWindow
                // indexes directly; a param[1] other than the two kinds still reaches this point
                // with a null model.
                if (!string.IsNullOrEmpty(nameEvent) &&
                    DictionaryInstanceView.eventsDict.ContainsKey(nameEvent))
                {
                    HelpAddWindow(model, nameEvent);
                }
            }

            // Cleared whether or not a window was shown, including for malformed parameters.
            ActiveOpenWindow = string.Empty;
        }

        /// <summary>
        ///     Добавление Between экрана.
        /// </summary>
        private void AddWindowOtherSetting(string[] param)
        {
            if (param != null && param.Any())
            {
               
                // The created instance is discarded here; the add works through its side effects
                // on Rule and HelperNames.
                AddElement(param);
                SelectItem = -1;
                SelectItemActions = -1;
            }
        }

        private IModels AddElement(string[] Name)
        {
            // Name[0] is a key into AllInstanceOfModels whose value is a full type name, searched
            // among the types of the assembly that defines Rule; an unknown key or type returns
            // null and leaves Rule untouched.
            if (!string.IsNullOrEmpty(Name[0]) && DictionaryInstanceView.AllInstanceOfModels.ContainsKey(Name[0]))
            {
                Type myType = typeof(Rule).Assembly.GetTypes().Where(x => x.FullName == DictionaryInstanceView.AllInstanceOfModels[Name[0]]).FirstOrDefault();
                if (myType != null)
                {
                    // Activator.CreateInstance needs a public parameterless constructor and throws
                    // otherwise.
                    var newInst = (IModels)Activator.CreateInstance(myType);

                    // False means no setup window opens after the add.
                    var opensSetupWindow = true;

                    // Each branch below may clear opensSetupWindow; the dialog opens at the end
                    // only if it is still set and Name[0] has an entry in eventsDict.
                    if (newInst != null)
                    {
                        string event_name = "";
                        if (newInst is DecoratorActions)
                        {
                            // Every branch names the instance with
                            // HelperNames.CorrectName(Name[0]) and records that name in
                            // HelperNames.NamesResult.
                            event_name = HelperNames.CorrectName(Name[0]);
                            newInst.Name(event_name);
                            HelperNames.NamesResult.Add(event_name);

                            if (newInst is DecoratorSendEmergancyRALNENEX)
                            {
                                var cast = newInst as DecoratorSendEmergancyRALNENEX;
                                if (cast != null)
                                {
                                    // This type needs Name to have at least three elements;
                                    // Name[2] carries the event name with spaces removed before
                                    // parsing, so "Set Lights On" becomes SetLightsOn. Empty or
                                    // unparsable text falls back to SetLightsOn, and numeric text
                                    // also parses, as Enum.TryParse accepts it.
                                    if (Name[2] != null && !string.IsNullOrEmpty(Name[2]))
                                    {
                                        var etype = TEvent.SetLightsOn;
                                        Name[2].Replace(" ", "");

                                        if (Enum.TryParse(Name[2].Replace(" ", ""), out etype))
                                        {
                                            cast.Event = etype.ToString();
                                        }
                                        else
                                        {
                                            cast.Event = TEvent.SetLightsOn.ToString();
                                        }
                                    }
                                    else
                                    {
                                        cast.Event = TEvent.SetLightsOn.ToString();
                                    }
                                }
                            }

                            // This action has no setup dialog, so it goes straight into ActionList
                            // unless an action with the same GetName is already there; other
                            // actions are added only by HelpAddWindow once their dialog is
                            // accepted.
                            if (newInst is DecoratorSendEmergancyMot)
                            {
                                opensSetupWindow = false;

                                var condit = (DecoratorActions)newInst;

                                if (Rule.ActionList.Where(x => x.GetName() == condit.GetName()).Count() == 0)
                                {
                                    Rule.ActionList.Add(condit);
                                }
                            }
                        }
                        else if (newInst is DecoratorConditions)
                        {
                            event_name = HelperNames.CorrectName(Name[0]);
                            newInst.Name(event_name);

                            HelperNames.NamesResult.Add(event_name);

                            // A condition without a setup window in eventsDict is added at once
                            // (opensSetupWindow is still true here, so the inner check passes);
                            // one with a window waits for HelpAddWindow to add it on acceptance.
                            if (!DictionaryInstanceView.eventsDict.ContainsKey(Name[0]))
                            {
                                if (opensSetupWindow)
                                {
                                    opensSetupWindow = false;

                                    var condit = (DecoratorConditions)newInst;

                                    if (!Rule.ConditionList.Any(x => x.GetName() == condit.GetName()))
                                    {
                                        Rule.ConditionList.Add(condit);
                                    }
                                }

                            }
                        }
                        else
                        {
                            // Any other type is taken as the rule's event: it replaces
                            // Rule.Events, gives the Rule its name and never opens a setup window.
                            opensSetupWindow = false;

                            event_name = HelperNames.CorrectName(Name[0]);
                            newInst.Name(event_name);
                            HelperNames.NamesResult.Add(event_name);

                            Rule.Events = (DecoratorEvents)newInst;
                            Rule.Aplly = false;

                            Rule.Name = event_name;
                        }
                    }

                    // Validation runs after every creation; any status other than None shows a
                    // message and suppresses the setup window, though the new element stays
                    // wherever it was placed.
                    var analize = Rule.IsErrorStatus();
                    if (analize != ErrorStatus.None)
                    {
                        var label = new Label();
                        // The status name selects a same-named type in the Properties.Bindings
                        // namespace, which Type.GetType searches for in the calling assembly and
                        // the core library; binding it to a throwaway Label's Content yields the
                        // display text.
                        Type error_find = Type.GetType("GALVETIX.Swift.CPS.Rules.Properties.Bindings." + analize.ToString());
                        if (error_find != null)
                        {
                            ResourcesBindingExtension myInstance = Activator.CreateInstance(error_find) as ResourcesBindingExtension;
                            if (myInstance != null)
                            {
                                myInstance.SetBinding(label, ContentControl.ContentProperty);
                            }
                        }

                        // No message appears if no matching binding type was found;
                        // Rule.ErrorText, when set, is appended after a space.
                        if (label.Content != null)
                        {
                            if (!string.IsNullOrEmpty(Rule.ErrorText))
                            {
                                SwiftMessageBox.Show(label.Content + " " + Rule.ErrorText);
                            }
                            else
                            {
                                SwiftMessageBox.Show(label.Content.ToString()); 
                            }
                        }

                        opensSetupWindow = false;
                    }

                    if (DictionaryInstanceView.eventsDict.ContainsKey(Name[0]) && opensSetupWindow)
                    {
                        HelpAddWindow(newInst, Name[0]);
                    }

                    // Any successful creation marks the rule as not applied, even when validation
                    // failed.
                    Rule.Aplly = false;

                    return newInst;
                }
            }

            return null;
        }

        /// <summary>
        /// Открыть окно настройки элемента правила.
        /// </summary>
        private void HelpAddWindow(IModels model, string nameEvent)
        {
            // eventsDict[nameEvent] throws for a missing key, so both callers check ContainsKey
            // first.
            var window = (System.Windows.Window)(AddWindow.CreateWindow(DictionaryInstanceView.eventsDict[nameEvent]));

            //ищем мастер окно
            foreach (System.Windows.Window window1 in System.Windows.Application.Current.Windows)
            {
                // The dialog is owned by the window with this exact title; if several match, the
                // last one wins, and with none the dialog has no owner.
                if (window1.Title == "RalreNex Swift CPS")
                {
                    window.Owner = window1;
                }
            }

            DecoratorActions editAction = null;

            DecoratorConditions editCondition = null;

            // A snapshot is taken only when an action of the same name is already in ActionList,
            // that is when an existing element is edited; a newly created one has no snapshot to
            // restore.
            if (model is DecoratorActions)
            {
                var expression = (DecoratorActions) model;

                if (Rule.ActionList.Any(x => x.GetName() == model.GetName()))
                {
                    editAction = (DecoratorActions) Activator.CreateInstance(model.GetType());

                    PropertyInfo[] props = model.GetType().GetProperties();
                    PropertyInfo[] propsNew = editAction.GetType().GetProperties();
                    // Every public property is copied by name onto a fresh instance of the same
                    // type, so each must be readable and writable; reference-typed values are
                    // shared with the original, not cloned.
                    foreach (var pi in props)
                    {
                        var propValue = pi.GetValue(model);

                        propsNew.Where(x => x.Name == pi.Name).FirstOrDefault().SetValue(editAction, pi.GetValue(model));
                    }
                }
            }

            if (model is DecoratorConditions && Rule.ConditionList.Any(x => x.GetName() == model.GetName()))
            {
                {
                    editCondition = (DecoratorConditions) Activator.CreateInstance(model.GetType());

                    PropertyInfo[] props = model.GetType().GetProperties();
                    PropertyInfo[] propsNew = editCondition.GetType().GetProperties();
                    foreach (var pi in props)
                    {
                        var propValue = pi.GetValue(model);

                        propsNew.Where(x => x.Name == pi.Name).FirstOrDefault().SetValue(editCondition, pi.GetValue(model));
                    }
                }
            }

            // Region-based condition dialogs get their region lists from the Rule before showing.
            if (window is RegionCondition)
            {
                ((RegionCondition)window).Regions2 = Rule.GetRegions();
            }

            if (window is RadialRegionRadiusCondition)
            {
                var radialRegions = Rule.GetRadialRegions();
                ((RadialRegionRadiusCondition)window).Regions2 = radialRegions;
            }

            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            // The dialog edits the live model through its bindings, which is why the snapshot is
            // needed to undo a cancel.
            window.DataContext = model; 

            double prjHeight = SystemParameters.WorkArea.Height;

            double prjWidth = SystemParameters.WorkArea.Width;

            window.Height = 220;
            window.Width = 415;


            // Centred on the work area by hand: for a work area of 1040 by 1920, Top is (1040 -
            // 220) / 2 = 410 and Left is (1920 - 415) / 2 = 752.5.
            window.Top = (prjHeight - window.Height) / 2;

            window.Left = (prjWidth - window.Width) / 2;

            window.ShowDialog();


            // After ShowDialog returns, a null Tag does nothing: edits stay in the model and a new
            // element is not added.
            if (!window.IsActive && window.Tag != null)
            {
                var cancel = false;
                // cancel ends up true when the dialog accepted; Tag false, or any text that is not
                // a boolean, counts as a cancel, for example an error text left bound in Tag by
                // SendEmergancyRALNENEX's OK handler.
                bool.TryParse(window.Tag.ToString(), out cancel);
                if (!cancel)
                {
                    // On cancel, an edited element gets every property restored from its snapshot;
                    // a new element has no snapshot and keeps whatever the dialog changed, but is
                    // never added to its list.
                    if (model is DecoratorActions)
                    {
                        if (editAction != null)
                        {
                            PropertyInfo[] props = model.GetType().GetProperties();
                            PropertyInfo[] propsNew = editAction.GetType().GetProperties();
                            foreach (var pi in props)
                            {
                                pi.SetValue(model, propsNew.Where(x => x.Name == pi.Name).FirstOrDefault().GetValue(editAction));
                            }
                        }
                    }

                    if (model is DecoratorConditions)
                    {
                        if (editCondition != null)
                        {
                            PropertyInfo[] props = model.GetType().GetProperties();
                            PropertyInfo[] propsNew = editCondition.GetType().GetProperties();
                            foreach (var pi in props)
                            {
                                pi.SetValue(model, propsNew.Where(x => x.Name == pi.Name).FirstOrDefault().GetValue(editCondition));
                            }
                        }
                    }
                }
                else
                {
                    if (model is DecoratorActions)
                    {
                        // On accept, the element joins ActionList if no action of that name is
                        // there yet, which is where new actions with a dialog are actually added.
                        var condit = (DecoratorActions)model;

                        if (Rule.ActionList.Where(x => x.GetName() == condit.GetName()).Count() == 0)
                        {
                            Rule.ActionList.Add(condit);
                        }

                        if (editAction != null)
                        {
                            PropertyInfo[] props = model.GetType().GetProperties();
                            PropertyInfo[] propsNew = editAction.GetType().GetProperties();
                            foreach (var pi in props)
                            {
                                // Each property is compared as text between the model and its
                                // snapshot; any difference, for example "5" before and "7" after,
                                // marks the rule as not applied.
                                var propValue = Convert.ToString(propsNew.Where(x => x.Name == pi.Name).FirstOrDefault().GetValue(model));

                                var prop = Convert.ToString(pi.GetValue(editAction));

                                if (propValue != prop)
                                {
                                    Rule.Aplly = false;
                                }
                            }
                        }
                    }
                    else if (model is DecoratorConditions)
                    {
                        // Conditions follow the same add-then-compare steps as actions.
                        var condit = (DecoratorConditions)model;

                        if (Rule.ConditionList.Where(x => x.GetName() == condit.GetName()).Count() == 0)
                        {
                            Rule.ConditionList.Add(condit);
                        }

                        if (editCondition != null)
                        {
                            PropertyInfo[] props = model.GetType().GetProperties();
                            PropertyInfo[] propsNew = editCondition.GetType().GetProperties();
                            foreach (var pi in props)
                            {
                                var propValue = Convert.ToString(propsNew.Where(x => x.Name == pi.Name).FirstOrDefault().GetValue(model));

                                var prop = Convert.ToString(pi.GetValue(editCondition));

                                if (propValue != prop)
                                {
                                    Rule.Aplly = false;
                                }
                            }
                        }
                    }

                   

                }

            }
        }
    }
}
