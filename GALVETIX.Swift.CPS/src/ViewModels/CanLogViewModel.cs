/*
 * Builds and manages a two-sided selection list for the CanLog module. The constructor reflects
 * over the types listed by XmlInclude on CanLogValue and fills Collection with groups
 * (CanLogModel) of selectable leaves (DataCity), while ListBoxCollection holds the chosen entries
 * and starts with a single General entry. AddItem and CreateLoadedItems move an entry to the right
 * by adding a ListMatchBorder and setting the matching group or leaf's IsVisible to false; Clear,
 * DeleteItem and DeleteRightItem reverse this by setting IsVisible back to true and removing the
 * border. Mode decides whether the left side is handled per leaf (true) or per whole group, and
 * most methods branch on it, so it must match what the view shows. Search filters the left side
 * and Find filters the right side by case-insensitive text, and both depend on the IsVisible flags
 * the other methods keep.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.Serialization;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Models;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.CPS.Rules;
using GALVETIX.Swift.CPS.Views.ElBaseModeViews;
using GALVETIX.Swift.CPS.Views.ElBaseModeViews.Helper;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects.Modules.CanLogModule;
using GALVETIX.Swift.EL.Objects.Modules.CanLogModule.Attributes;
using CanLog = GALVETIX.Swift.EL.Objects.Modules.CanLogModule.CanLog;
using CanLogValue = GALVETIX.Swift.EL.Objects.Modules.CanLogModule.CanLogValue;

namespace GALVETIX.Swift.CPS.ViewModels
{
	/// <summary>
	/// Представляет класс, который является вью-моделью для модуля CanLog
	/// <see cref="BusinessEntityBase"/>
	/// </summary>
	public class CanLogViewModel : BusinessEntityBase
	{
		#region Public Properties

		/// <summary>
		/// Коллекция моделей для настройки
		/// </summary>
		public ObservableCollection<CanLogModel> Collection { get; set; }

		/// <summary>
		/// Коллекция контролов для выбора моделей
		/// </summary>
		public ObservableCollection<ListMatchBorder> ListBoxCollection { get; set; }

		/// <summary>
		/// Режим отображения списка для выбора (true - дерево)
		/// </summary>
		public bool Mode
		{
			// Read by AddItem, Clear, DeleteRightItem, both DeleteItem overloads and Search: when
			// true they expect and update DataCity leaves, when false whole CanLogModel groups.
			get { return _mode; }
			set
			{
				_mode = value;
				RaisePropertyChanged("Mode");
			}
		}

		/// <summary>
		/// Указывает, ищется ли что-то сейчас
		/// </summary>
		public bool IsSearch
		{
			// Set to true by Search for a non-empty text and back to false when the text is
			// cleared; nothing else in this class changes it.
			get { return _isSearch; }
			set
			{
				_isSearch = value;
				RaisePropertyChanged("IsSearch");
			}
		}

		/// <summary>
		/// Переменная, отображающая раскрыты ли все вложенные контролы
		/// </summary>
		public bool ModeExpander
		{
			// Written by ExplanedAllItems together with the Expand call on each border, so it
			// reflects the last expand or collapse request rather than the state of each border.
			get { return _modeExpander; }
			set
			{
				_modeExpander = value;
				RaisePropertyChanged("ModeExpander");
			}
		}

		/// <summary>
		/// Поле для передачи модели с параметрами прописанными через экспандеры
		/// </summary>
		public CanLog ModelCanLog
		{
			get { return _modelCanLog; }
			set
			{
				_modelCanLog = value;
				RaisePropertyChanged("ModelCanLog");
			}
		}
		#endregion

		#region Private Fields

		/// <summary>
		/// Поле переключателя режимов
		/// </summary>
		private bool _mode = true;

		/// <summary>
		/// Переменная определяющая раскрыты ли все вложенные контролы
		/// </summary>
		private bool _modeExpander = true;

		/// <summary>
		/// Указывает, отображаются ли результаты поиска
		/// </summary>
		private bool _isSearch;
		/// <summary>
		/// Модель для модуля
		/// </summary>
		private CanLog _modelCanLog = new CanLog();

		/// <summary>
		/// Поле для команды раскрытия всех элементов
		/// </summary>
		private ICommand _ExpandItemsCommand;

		/// <summary>
		/// Поле содержащее команду фильтрации списка контролов
		/// </summary>
		private ICommand _FindItemCommand;

		/// <summary>
		/// Поле содержащее команду смены режима отображения
		/// </summary>
		private ICommand _AddWindowOtherCommand;

		/// <summary>
		/// Поле содержащее команду поиска
		/// </summary>
		private ICommand _OpenOtherCommand;

		/// <summary>
		/// Поле содержащее команду удаления
		/// </summary>
		private ICommand _DeleteItemCommand;

		/// <summary>
		/// Поле содержащее команду удаления элемента по двойному нажатию
		/// </summary>
		private ICommand _DeleteItemDoubleClickCommand;
		
		/// <summary>
		/// Поле содержащее команду добавления элемента по двойному нажатию
		/// </summary>
		private ICommand _AddItemDoubleClickCommand; 
		#endregion

		#region Public Constructors

		/// <summary>
		/// Конструктор класса вью-модели
		/// </summary>
		public CanLogViewModel()
		{
			#region список тегов

			// Each type named by an XmlInclude attribute on CanLogValue can become one leaf,
			// sorted into the group given by its SortByGroup attribute; types without that
			// attribute are not listed at all.
			Collection = new ObservableCollection<CanLogModel>();
			var typeCLogV = typeof(CanLogValue);
			// One Label serves only as a target for resource bindings: Content receives the
			// display text and Tag the group title. It is shared by every iteration, so Content
			// and Tag keep the last bound value until a new binding replaces it.
			var textHolder = new Label();
			foreach (XmlIncludeAttribute item in typeCLogV.GetCustomAttributes().Where(x => x is XmlIncludeAttribute))
			{
				var noTested = item.Type.GetCustomAttributes().Where(x => x is LocalizByResourceAttribute).FirstOrDefault();
				if (noTested != null)
				{
					var LocalizBy = noTested as LocalizByResourceAttribute;
					if (LocalizBy != null && !string.IsNullOrEmpty(LocalizBy.ParamResourceFile))
					{
						// The resource file name from the attribute is turned into a binding class
						// name, for example ParamResourceFile X gives
						// GALVETIX.Swift.CPS.Properties.Bindings.X; if no such type exists, no
						// text is bound.
						var type = Type.GetType("GALVETIX.Swift.CPS.Properties.Bindings." + LocalizBy.ParamResourceFile);
						if (type != null)
						{
							var TypeExtension =
								Activator.CreateInstance(type) as ResourcesBindingExtension;

							if (TypeExtension != null)
							{
								// Binding the resource to Content makes the localized text
								// readable right away through textHolder.Content, which becomes
								// the leaf's NameHidden below.
								TypeExtension.SetBinding(textHolder, ContentControl.ContentProperty);
							}
						}
					}
				}

				var GroupAtr = item.Type.GetCustomAttributes().Where(x => x is SortByGroupAttribute).FirstOrDefault();
				if (GroupAtr != null)
				{
					var NameGroup = ((SortByGroupAttribute)GroupAtr).NameGroup;
					var groupBinding =
						Activator.CreateInstance(Type.GetType("GALVETIX.Swift.CPS.Properties.Bindings." + NameGroup)) as
						ResourcesBindingExtension;
					if (groupBinding != null)
					{
						// The group title is bound to Tag; when a title was resolved it replaces
						// the raw group name, so groups are keyed by their displayed title.
						groupBinding.SetBinding(textHolder, FrameworkElement.TagProperty);
					}

					if (textHolder.Tag != null)
					{
						NameGroup = textHolder.Tag.ToString();
					}

					// Groups are matched by title: the first type with a new title creates the
					// group, and later types with the same title are appended to it.
					if (Collection.Any(x => x.Name == NameGroup))
					{
						List<DataCity> nameCites = Collection.Where(x => x.Name == NameGroup).FirstOrDefault().Cites;
						// A leaf is skipped when the group already has a leaf with the same type
						// name or when the type name is listed in HelperCanLog.notUsed.
						if (nameCites != null && !nameCites.Any(u => u.Name == item.Type.Name)
							    && !HelperCanLog.notUsed.Any(y => y == item.Type.Name))
						{
							nameCites.Add(new DataCity
							              {
								              Name = item.Type.Name,
								              Country = NameGroup,
								              NameHidden = textHolder.Content != null ? textHolder.Content.ToString() : item.Type.Name
							              });
						}
					}
					else
					{
						// A new group starts collapsed and is added even when its first type is in
						// HelperCanLog.notUsed, in which case it starts with no leaf.
						var proverka = new CanLogModel
						               {
							               Name = NameGroup,
							               NameHidden = NameGroup,
							               IsExpanded = false
						               };
						if (!HelperCanLog.notUsed.Any(y => y == item.Type.Name))
						{
							proverka.Cites.Add(new DataCity
							                   {
								                   Name = item.Type.Name,
								                   IsSelected = false,
								                   Country = NameGroup,
								                   NameHidden = textHolder.Content != null ? textHolder.Content.ToString() : item.Type.Name
							                   });
						}
						Collection.Add(proverka);
					}
					
					var count = 0;
					// Besides the type itself, each public enum property whose enum type carries
					// UsedInUI adds one leaf per enum value to the same group.
					foreach (var prprty in item.Type.GetProperties(BindingFlags.Instance | BindingFlags.Public))
					{
						Type classTypePartOFcurClass =prprty.PropertyType;
						if (classTypePartOFcurClass.IsEnum)
						{
							if (classTypePartOFcurClass.GetCustomAttributes().Any(x => x is UsedInUIAttribute))
							{
								foreach (var enumItem in Enum.GetValues(classTypePartOFcurClass))
								{
									// The first member named after the enum value is used. Each
									// enum member must carry a
									// LocalizByResourceAttribute, otherwise [0] throws.
									var localizBy = classTypePartOFcurClass.GetMember(enumItem.ToString())[0].GetCustomAttributes(typeof(LocalizByResourceAttribute), false)[0];
									string nameFile = ((LocalizByResourceAttribute)localizBy).ParamResourceFile;
									// For these two resource names and a Russian UI language the
									// text is set directly instead of through a resource binding.
									if (nameFile.Equals("EspWarning")  && UserSettings.Language.Contains("ru"))
									{
										textHolder.Content = "ESP(электронный контроль устойчивости)";
									}
									else if (nameFile.Equals("CarAlarmReinit") && UserSettings.Language.Contains("ru"))
									{
										textHolder.Content = "CAN-модуль отправил  сигнал перепостановки на охрану";
			
									}
									else
									{
										var type = Type.GetType("GALVETIX.Swift.CPS.Properties.Bindings." + nameFile);
										if (type != null)
										{
											var TypeExtension =
												Activator.CreateInstance(type) as ResourcesBindingExtension;
											if (TypeExtension != null)
											{
												TypeExtension.SetBinding(textHolder, ContentControl.ContentProperty);
											}
										}
									}

									// The icon path is derived from the resource name, for example
									// resource X gives ../../Images/CanLogIcons/X.png.
									var imageSourceLink = "../../Images/CanLogIcons/" + nameFile + ".png";
									// Enum leaves differ from type leaves: Name is the enum
									// member, ErrorText holds the enum type's full name and
									// TypeMain the owning CanLogValue type; AddItem uses ErrorText
									// and TypeMain to build a CanLogFlagsResult for them.
									Collection.Where(x => x.Name == NameGroup).FirstOrDefault().Cites.Add(new DataCity
									                                                                      {
										                                                                      Name = enumItem.ToString(),
										                                                                      NameHidden = textHolder.Content != null ? textHolder.Content.ToString() : enumItem.ToString(),
										                                                                      ErrorText = classTypePartOFcurClass.ToString(),
										                                                                      Country = NameGroup,
										                                                                      TypeMain = item.Type,
										                                                                      ImageSourse = imageSourceLink
									                                                                      });
									
								}
							}
						}

						count++;
					}
				}
			}

			foreach (CanLogModel item in Collection)
			{
				// Leaves are ordered with the default comparison of DataCity; groups keep the
				// order in which their first type was met.
				item.Cites.Sort();
			}

			#endregion
			#region список контролов
			// The right side starts with a single General entry, which Clear keeps and the
			// ListMatchBorder overload of DeleteItem refuses to remove.
			ListBoxCollection = new ObservableCollection<ListMatchBorder>();
			var model = new CanLogGeneralModel
			            {
				            Name = "General"
			            };
			ListBoxCollection.Add(new ListMatchBorder
			                      {
			                      	TypeModel = model
			                      });
			#endregion
		}
		#endregion

		#region Commands
		/// <summary>
		/// Команда, удаляющая элемент по двойному нажатию
		/// </summary>
		public ICommand DeleteItemDoubleClick
		{
			// Created on first access and cached in its field, so every read of the property
			// returns the same command instance; the other command getters work the same way.
			get
			{
				if (_DeleteItemDoubleClickCommand == null)
					_DeleteItemDoubleClickCommand = new RelayCommand<ListMatchBorder>(
						param => DeleteItem(param));
				return _DeleteItemDoubleClickCommand;
			}
		}

		/// <summary>
		/// Команда, раскрывающая или сворачивающая все вложенные элементы
		/// </summary>
		public ICommand ExpandItemsCommand
		{
			get
			{
				if (_ExpandItemsCommand == null)
					_ExpandItemsCommand = new RelayCommand<string>(
						param => ExplanedAllItems(param));
				return _ExpandItemsCommand;
			}
		}
		/// <summary>
		/// Команда, добавляющая новый элемент
		/// </summary>
		public ICommand AddItemDoubleClickCommand
		{
			get
			{
				if (_AddItemDoubleClickCommand == null)
					_AddItemDoubleClickCommand = new RelayCommand<object>(
						param => AddItem(param));
				return _AddItemDoubleClickCommand;
			}
		}
		/// <summary>
		/// Команда, выполняющая поиск по списку для выбора
		/// </summary>
		public ICommand SearchCommand
		{
			get
			{
				if (_OpenOtherCommand == null)
					_OpenOtherCommand = new RelayCommand<string>(
						param => Search(param));
				return _OpenOtherCommand;
			}
		}
		/// <summary>
		/// Команда, изменяющая режим отображения в левой части окна
		/// </summary>
		public ICommand ChangeModeTreeViewCommand
		{
			get
			{
				if (_AddWindowOtherCommand == null)
					_AddWindowOtherCommand = new RelayCommand<string>(
						param => ChangeModeTreeView(param));
				return _AddWindowOtherCommand;
			}
		}

		/// <summary>
		/// Команда, осуществляющая поиск по введённому тексту
		/// </summary>
		public ICommand FindCommand
		{
			get
			{
				if (_FindItemCommand == null)
					_FindItemCommand = new RelayCommand<string>(
						param => Find(param));
				return _FindItemCommand;
			}
		}

		/// <summary>
		/// Команда, удаляющая выбранный элемент
		/// </summary>
		public ICommand DeleteItemCommand
		{
			get
			{
				if (_DeleteItemCommand == null)
					_DeleteItemCommand = new RelayCommand<ICanLogResult>(
						param => DeleteRightItem(param));
				return _DeleteItemCommand;
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Метод, разворачивющий или сворачивающий всё
		/// </summary>
		/// <param name="param"></param>
		private void ExplanedAllItems(string param)
		{
			// Boolean.Parse accepts only true or false (any case, surrounding spaces allowed) and
			// throws FormatException for anything else, so the command parameter must be one of
			// these strings.
			var paramBool = Boolean.Parse(param);
			ModeExpander = paramBool;
			foreach (ListMatchBorder item in ListBoxCollection)
			{
				item.Expand(paramBool);
			}
		}

		/// <summary>
		/// Метод, заполняющий список контролов
		/// </summary>
		/// <param name="items">
		/// Элементы, от которых описываются контролы
		/// </param>
		public void CreateLoadedItems(ObservableCollection<ICanLogResult> items)
		{
			if (ListBoxCollection == null)
			{
				ListBoxCollection = new ObservableCollection<ListMatchBorder>();
			}
			// A copy of the current entries is taken before clearing so they can be restored if
			// the rebuilt list ends up empty.
			var genModel = new ObservableCollection<ListMatchBorder>();
			foreach (ListMatchBorder item in ListBoxCollection)
			{
				genModel.Add(item);
			}
			#region Генерация списка контролов для выбранных элементов

			ListBoxCollection.Clear();

			// A General entry is added first only when the loaded items have none; if they contain
			// one, it is added by the loop in its own position.
			if (!items.Any(x => x is CanLogGeneralModel))
			{
				ListBoxCollection.Add(new ListMatchBorder
				                      {
				                      	TypeModel = new CanLogGeneralModel {Name = "General"}
				                      });
			}

			foreach (ICanLogResult item in items)
			{
				if (item.GetType() != null)
				{
					// Loaded entries get this view-model as DataContextForDeleteItem; the General
					// entry created above does not.
					ListBoxCollection.Add(new ListMatchBorder
					                      {
					                      	DataContextForDeleteItem = this,
					                      	TypeModel = item
					                      });
				}

				if (item.Name != "General")
				{
					// Each loaded name is hidden on the left by searching the leaves of all groups
					// and hiding the first match, e.g. loading an item named X hides leaf X in
					// whichever group first has it; groups themselves are not hidden here.
					if (Collection.Any(x => x.Cites.Any(y => y.Name == item.Name)))
					{
						Collection.Where(x => x.Cites.Any(y => y.Name == item.Name)).
						           FirstOrDefault().Cites.Where(y => y.Name == item.Name).FirstOrDefault().IsVisible = false;
					}
				}
			}

			#endregion

			if (!ListBoxCollection.Any())
			{
				ListBoxCollection = new ObservableCollection<ListMatchBorder>(genModel);
			}
		}
		/// <summary>
		/// Метод, добавляющий элемент в список контролов
		/// </summary>
		/// <param name="param">
		/// Элемент, который нужно добавить
		/// </param>
		public void AddItem(object param)
		{
			if (param != null)
			{
				// In tree mode the parameter is expected to be a DataCity leaf, otherwise a
				// CanLogModel group; a parameter of another type adds and hides nothing.
				if (Mode)
				{
					var leaf = param as DataCity;
					if (leaf != null && !string.IsNullOrEmpty(leaf.Name))
					{
						// The leaf name is tried as a class name in the assembly that holds
						// CanLog, e.g. leaf X looks up
						// GALVETIX.Swift.EL.Objects.Modules.CanLogModule.CanLogValues.X.
						var check = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule.CanLogValues." + leaf.Name;
						var type = typeof(CanLog).Assembly.GetType(check);
						// A name already on the right is not added twice, but the leaf is still
						// hidden below.
						if (!ListBoxCollection.Any(x => x.TypeModel.GetName() == leaf.Name))
						{
							if (type != null)
							{
								// A found type is created with its parameterless constructor and
								// wrapped in a CanLogModelResult; if the instance is not a
								// CanLogValue nothing is added.
								var item =
									Activator.CreateInstance(type)  as CanLogValue;
							
								if (item != null)
								{
									ListBoxCollection.Add(new ListMatchBorder
									                      {
									                      	DataContextForDeleteItem = this,
									                      	TypeModel =
									                      		new CanLogModelResult
									                      		{
									                      			Model = item,
									                      			Name = leaf.Name,
									                      			Country = leaf.Country,
									                      			NameHidden = leaf.NameHidden
									                      		}
									                      });
								}
							}
							else
							{
								// When no class matches, the leaf is treated as an enum value:
								// ErrorText holds the enum type name and becomes Flag, Country
								// becomes FlagValue, and TypeMain names the class holding the
								// flag. A leaf with empty ErrorText adds nothing.
								check = leaf.ErrorText;

								if (!string.IsNullOrEmpty(check))
								{
									ListBoxCollection.Add(new ListMatchBorder
									                      {
									                      	DataContextForDeleteItem = this,
									                      	TypeModel =
									                      		new CanLogFlagsResult
									                      		{
									                      			Flag = check,
									                      			FlagValue = leaf.Country,
									                      			Name = leaf.Name,
									                      			ClassContainedFlag = leaf.TypeMain.ToString(),
									                      			NameHidden = leaf.NameHidden
									                      		}
									                      });
								}
							}
						}

						// The first group containing a leaf with this name has that leaf hidden,
						// so the name cannot be picked again until a delete method shows it.
						if (Collection.Any(x => x.Cites.Any(y => y.Name == leaf.Name)))
						{
							Collection.Where(x => x.Cites.Any(y => y.Name == leaf.Name)).FirstOrDefault()
									  .Cites.Where(y => y.Name == leaf.Name).FirstOrDefault().IsVisible = false;
						}
					}
				}
				else
				{
					var group = param as CanLogModel;
					if (group != null && !string.IsNullOrEmpty(group.Name))
					{
						// Same lookup as for leaves, keyed by the group name.
						var check = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule.CanLogValues." + group.Name;
						var type = typeof(CanLog).Assembly.GetType(check);
						if (!ListBoxCollection.Any(x => x.TypeModel.GetName() == group.Name))
						{
							if (type != null)
							{
								var item =
									Activator.CreateInstance(type) as CanLogValue;
	
								if (item != null)
								{
									ListBoxCollection.Add(new ListMatchBorder
									                      {
									                      	DataContextForDeleteItem = this,
									                      	TypeModel =
									                      		new CanLogModelResult
									                      		{
									                      			Model = item,
									                      			Name = group.Name,
									                      			Country = group.Country,
									                      			NameHidden = group.NameHidden
									                      		}
									                      });
								}
							}
							else
							{
								check = group.ErrorText;

								if (!string.IsNullOrEmpty(check))
								{
									ListBoxCollection.Add(new ListMatchBorder
									                      {
									                      	DataContextForDeleteItem = this,
									                      	TypeModel =
									                      		new CanLogFlagsResult
									                      		{
									                      			Flag = check,
									                      			FlagValue = group.Country,
									                      			Name = group.Name,
									                      			ClassContainedFlag = group.TypeMain.ToString(),
									                      			NameHidden = group.NameHidden
									                      		}
									                      });
								}
							}
						}

						// In group mode the whole group is hidden rather than a single leaf.
						if (Collection.Any(x => x.Name == group.Name))
						{
							Collection.Where(x => x.Name == group.Name).FirstOrDefault().IsVisible = false;
						}
					}
				}
			}
		}

		/// <summary>
		/// Метод, изменяющий отображение
		/// </summary>
		/// <param name="p"></param>
		private void ChangeModeTreeView(string p)
		{
			// Only the exact string tree selects tree mode; any other value, including null,
			// selects group mode.
			Mode = p == "tree";
		}

		/// <summary>
		/// Метод, очищающий список контролов
		/// </summary>
		public void Clear()
		{
			// The entries are copied to a list first, and visibility on the left is restored for
			// every entry before any border is removed.
			foreach (ICanLogResult item in ListBoxCollection.Select(x => x.TypeModel).ToList())
			{
				if (Mode)
				{
					item.GetName();
					if (!string.IsNullOrEmpty(item.GetCountry()))
					{
						// In tree mode the leaf is looked up through the entry's country, used as
						// the group name, so entries with an empty country are not shown again.
						if ((item.GetName() != "General") && Collection.Any(x => x.Cites.Any(y => y.Name == item.GetName())))
						{
							Collection.Where(x => x.Name == item.GetCountry()).FirstOrDefault().Cites.Where(y => y.Name == item.GetName()).FirstOrDefault();
							Collection.Where(x => x.Name == item.GetCountry()).FirstOrDefault().Cites.Where(y => y.Name == item.GetName()).FirstOrDefault().IsVisible = true;
						}
					}
				}
				else
				{
					// In group mode the group whose name equals the entry name is shown again;
					// General is never looked up.
					if ((item.GetName() != "General") && Collection.Any(y => y.Name == item.GetName()))
					{
						Collection.Where(y => y.Name == item.GetName()).FirstOrDefault().IsVisible = true;
					}
				}
			}

			// Removes every entry but one: when the first entry is General the second is removed,
			// otherwise the first. For example [General, A, B] loses A, then B, leaving [General];
			// [A, General] loses A. Without a General entry the last remaining entry stays.
			while (ListBoxCollection.Count > 1)
			{
				var index = 0;
				if (ListBoxCollection[index].TypeModel.GetName() == "General")
				{
					index++;
					ListBoxCollection.RemoveAt(index);
				}
				else
				{
					ListBoxCollection.RemoveAt(index);
				}
			}
		}

		/// <summary>
		/// Метод, удаляющий элемент и возвращающий его обратно в список для выбора
		/// </summary>
		/// <param name="item">
		/// Элемент, который необходимо удалить
		/// </param>
		public void DeleteRightItem(ICanLogResult item)
		{
			// An entry with an empty name is ignored; unlike the ListMatchBorder overload, General
			// is not excluded here.
			if (!string.IsNullOrEmpty(item.GetName()))
			{
				if (Mode)
				{
					if (!string.IsNullOrEmpty(item.GetCountry()))
					{
						item.GetName();
						if (Collection.Any(x => x.Cites.Any(y => y.Name == item.GetName())))
						{
							Collection.Where(x => x.Name == item.GetCountry()).FirstOrDefault().Cites
							          .Where(y => y.Name == item.GetName()).FirstOrDefault();
							Collection.Where(x => x.Name == item.GetCountry()).FirstOrDefault().Cites
							          .Where(y => y.Name == item.GetName()).FirstOrDefault().IsVisible = true;
						}
					}
				}
				else
				{
					if (Collection.Any(y => y.Name == item.GetName()))
					{
						Collection.Where(y => y.Name == item.GetName()).FirstOrDefault().IsVisible = true;
					}
				}

				// Only the first entry with the same name is removed; First throws
				// InvalidOperationException when no entry has that name.
				ListBoxCollection.Remove(ListBoxCollection.Where(x => x.TypeModel.GetName() == item.GetName()).First());
			}
		}

		/// <summary>
		/// Метод, удаляющий элемент и возвращающий его обратно в список для выбора
		/// </summary>
		/// <param name="item">
		/// Элемент, который необходимо удалить
		/// </param>
		public void DeleteItem(ListMatchBorder item)
		{
			// Null borders, borders without a model, empty names and the General entry are
			// ignored, so General cannot be removed this way.
			if (item!=null&&item.TypeModel!=null&& !string.IsNullOrEmpty(item.TypeModel.GetName()) && (item.TypeModel.GetName() != "General"))
			{
				if (Mode)
				{
					if (!string.IsNullOrEmpty(item.TypeModel.GetCountry()))
					{
						item.TypeModel.GetName ();
						if (Collection.Any(x => x.Cites.Any(y => y.Name == item.TypeModel.GetName())))
						{
							Collection.Where(x => x.Name == item.TypeModel.GetCountry()).FirstOrDefault().Cites
							          .Where(y => y.Name == item.TypeModel.GetName()).FirstOrDefault();
							Collection.Where(x => x.Name == item.TypeModel.GetCountry()).FirstOrDefault().Cites
							          .Where(y => y.Name == item.TypeModel.GetName()).FirstOrDefault().IsVisible = true;
						}
					}
				}
				else
				{
					if (Collection.Any(y => y.Name == item.TypeModel.GetName()))
					{
						Collection.Where(y => y.Name == item.TypeModel.GetName()).FirstOrDefault().IsVisible = true;
					}
				}

				// The border removed is the first one whose model has the same name, which need
				// not be the instance passed in.
				ListBoxCollection.Remove(ListBoxCollection.Where(x => x.TypeModel.GetName() == item.TypeModel.GetName()).First());
			}
		}

		/// <summary>
		/// Метод, скрывающий элемент в списке для выбора
		/// </summary>
		/// <param name="name">
		/// Имя элемента, который необходимо скрыть
		/// </param>
		/// <param name="item">
		/// Элемент, который необходимо скрыть
		/// </param>
		public void DeleteItem(string name, ICanLogResult item)
		{
			// Only hides the name on the left, like the last step of AddItem; ListBoxCollection is
			// not changed and the item argument is not read.
			if (!string.IsNullOrEmpty(name))
			{
				if (Mode)
				{
					// In tree mode the first group that has a leaf with this name is used,
					// whatever that group is called.
					if (Collection.Any(x => x.Cites.Any(y => y.Name == name)))
					{
						Collection.Where(x => x.Cites.Any(y => y.Name == name)).FirstOrDefault().Cites
						          .Where(y => y.Name == name).FirstOrDefault().IsVisible = false;
					}
				}
				else
				{
					if (Collection.Any(x => x.Name == name))
					{
						Collection.Where(x => x.Name == name).FirstOrDefault().IsVisible = false;
					}
				}
			}
		}

		/// <summary>
		/// Фильтрация списка контролов по введённому тексту
		/// </summary>
		private void Find(string param)
		{
			// An empty or null text shows every entry on the right again.
			if (!string.IsNullOrEmpty(param))
			{
				// ListMatchBorder.Contains decides each match, ignoring case; each entry is shown
				// or collapsed on its own, and when none matches all are collapsed.
				if (ListBoxCollection.Any(y => y.Contains(param, StringComparison.OrdinalIgnoreCase)))
				{
					foreach (var item in ListBoxCollection)
					{
						if (item.Contains(param, StringComparison.OrdinalIgnoreCase))
						{
							item.Visibility = Visibility.Visible;
						}
						else
						{
							item.Visibility = Visibility.Collapsed;
						}
					}
				}
				else
				{
					foreach (var item in ListBoxCollection)
					{
						item.Visibility = Visibility.Collapsed;
					}
				}
			}
			else
			{
				foreach (var item in ListBoxCollection)
				{
					item.Visibility = Visibility.Visible;
				}
			}
		}

		/// <summary>
		/// Метод поиска, использующий фильтр (выделяет цветом строчки)
		/// </summary>
		/// <param name="param"></param>
		private void Search(string param)
		{
			// Works on the left side only, setting IsVisible, IsExpanded and FindText, and skips
			// names already on the right so they are not shown again.
			if (!string.IsNullOrEmpty(param))
			{
				#region уровнями отображается (в левой части окна)

				if (Mode)
				{
					// Leaves are matched with DataCity.Contains ignoring case; if no leaf in any
					// group matches, every group and leaf is hidden.
					if (Collection.Any(x => x.Cites.Any(y => y.Contains(param, StringComparison.OrdinalIgnoreCase))))
					{
						foreach (var item in Collection)
						{
							if (item.Cites.Any(y => y.Contains(param, StringComparison.OrdinalIgnoreCase)))
							{
								// A group with a match is expanded; its non-matching leaves are
								// hidden, and matching leaves not yet on the right are shown with
								// FindText set. A matching leaf already on the right keeps its
								// current IsVisible.
								item.IsExpanded = true;
								foreach (var city in item.Cites)
								{
									if (!city.Contains(param, StringComparison.OrdinalIgnoreCase))
									{
										city.IsVisible = false;
									}
									else
									{
										if (!ListBoxCollection.Any(x => x.TypeModel.GetName() == city.Name))
										{
											city.FindText = param;
											city.IsVisible = true;
										}
									}
								}
							}
							else
							{
								foreach (var city in item.Cites)
								{
									city.IsVisible = false;
								}
							}

							// Group visibility follows its leaves: a group with leaves A
							// (matching) and B (not) shows only A and stays visible, while a group
							// whose leaves all end hidden is hidden too.
							if (!item.Cites.Any(x => x.IsVisible))
							{
								item.IsVisible = false;
							}
							else
							{
								item.FindText = param;
								item.IsVisible = true;
							}
						}
					}
					else
					{
						foreach (var item in Collection)
						{
							item.IsVisible = false;
							foreach (var city in item.Cites)
							{
								city.IsVisible = false;
							}
						}
					}
				}
				else
				{
					#endregion
					#region иерархией отображается (в левой части окна)

					// In group mode CanLogModel.Contains is tested on each group; a matching group
					// is shown only if its name is not already on the right.
					if (Collection.Any(y => y.Contains(param, StringComparison.OrdinalIgnoreCase)))
					{
						foreach (CanLogModel item in Collection)
						{
							if (item.Contains(param, StringComparison.OrdinalIgnoreCase)&&!ListBoxCollection.Any(x => x.TypeModel.GetName() == item.Name))
							{
								item.IsVisible = true;
								item.FindText = param;
							}
							else
							{
								item.IsVisible = false;
							}
						}
					}
					else
					{
						foreach (var item in Collection)
						{
							item.IsVisible = false;
							foreach (var city in item.Cites)
							{
								city.IsVisible = false;
							}
						}
					}
				}

				#endregion

				// Marks that filtered results are shown; it is set back to false when the text is
				// empty.
				IsSearch = true;
			}
			else
			{
				#region вывод определённого уровня

				if (Mode)
				{
					// Clearing the text collapses and shows every group and shows each leaf not
					// already on the right; selected leaves keep their current IsVisible. FindText
					// receives the empty or null text.
					foreach (var item in Collection)
					{
						item.IsExpanded = false;
						foreach (var city in item.Cites)
						{
							if (!ListBoxCollection.Any(x => x.TypeModel.GetName() == city.Name))
							{
								city.IsVisible = true;
							}
						}

						item.IsVisible = true;
						item.FindText = param;
					}
				}
				else
				{
					#endregion
					#region вывод определённой иерархии

					// In group mode only groups not already on the right are shown again; the
					// others keep their current state.
					foreach (var item in Collection)
					{
						if (!ListBoxCollection.Any(x => x.TypeModel.GetName() == item.Name))
						{
							item.IsVisible = true;
							item.FindText = param;
						}
					}
				}
				IsSearch = false;

				#endregion
			}
		}

		#endregion
	}
}
