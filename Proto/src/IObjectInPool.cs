namespace Proto
{
  using System;
  
  
  /// <summary>
  /// What the pool needs of a message: a reset before it is given out again.
  /// </summary>
  public interface IObjectInPool
  {
    void reset();
  }
}
