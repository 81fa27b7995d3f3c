using System;
using System.Windows.Input;

namespace GALVETIX.Swift.CPS.WpfComands
{
  /// <summary>
  /// Класс, реализующий простую команду, в которую можно передавать параметры.
  /// </summary>
  public class SimpleCommandWithParameter : ICommand
  {
    /// <summary>
    /// Делегат, который запускается при вызове команды.
    /// </summary>
    SimpleCommandWithParameter.ExecuteSimpleDelegate m_execMethod;

    /// <summary>
    /// Делегат<br/>
    /// </summary>
    /// <param name="param">Переданный параметр</param>
    public delegate void ExecuteSimpleDelegate(object param);

    /// <summary>
    /// Event for infrastructure that will be called when a change
    /// occurs that affects whether or not the command should execute.
    /// </summary>
    public event EventHandler CanExecuteChanged;

    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="execMethod">Делегат, запускаемый при вызове команды.</param>
    public SimpleCommandWithParameter(SimpleCommandWithParameter.ExecuteSimpleDelegate execMethod)
    {
      // May be null; Execute then does nothing.
      m_execMethod = execMethod;
    }

    #region ICommand Members

    /// <summary>
    /// Определяет, может ли данная команда выполниться в текущем состоянии.
    /// </summary>
    /// <param name="parameter">Параметр не используется.</param>
    /// <returns>Всегда возвращает true.</returns>
    public bool CanExecute(object parameter)
    {
      // Always true and CanExecuteChanged is never raised, so a bound control cannot be disabled
      // through this command.
      return true;
    }

    /// <summary>
    /// Выполняет делегат, связанный с данной командой.
    /// </summary>
    /// <param name="parameter">Параметр, передаваемый делегату.</param>
    public void Execute(object parameter)
    {
      // The parameter is passed through unchanged, including null, so the delegate must handle
      // whatever the binding supplies.
      if (m_execMethod != null)
      {
        m_execMethod(parameter);
      }
    } 
    #endregion
  }
}
