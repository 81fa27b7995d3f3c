using System;
using System.Windows.Input;

namespace GALVETIX.Swift.CPS.WpfComands
{
  /// <summary>
  /// Command that always reports it can run and forwards Execute to one parameterless delegate; the
  /// command parameter is ignored.
  /// </summary>
  public class SimpleCommand : ICommand
  {
    SimpleCommand.ExecuteSimpleDelegate m_execMethod;

    /// <summary>
    /// Делегат исполняющего элемента
    /// </summary>
    public delegate void ExecuteSimpleDelegate();

    /// <summary>
    /// CanExecuteChanged
    /// </summary>
    public event EventHandler CanExecuteChanged;

    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="execMethod">Делегат, запускаемый при вызове команды.</param>
    public SimpleCommand(SimpleCommand.ExecuteSimpleDelegate execMethod)
    {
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
      // CanExecuteChanged is never raised, so bound controls stay enabled for the command's whole
      // lifetime.
      return true;
    }

    /// <summary>
    /// Выполняет делегат, связанный с данной командой.
    /// </summary>
    /// <param name="parameter">Параметр не используется.</param>
    public void Execute(object parameter)
    {
      // A null delegate makes Execute a no-op instead of throwing.
      if (m_execMethod != null)
      {
        m_execMethod();
      }
    }

    #endregion
  }
}
