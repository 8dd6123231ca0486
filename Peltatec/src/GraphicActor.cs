/*
 * GraphicActor holds a name, a positive flag and up to two double values, and GraphicActorsList is
 * a typed collection of them built on CollectionBase's inner List, casting each element back on
 * read. The Add overloads build an actor and pass it to Add(GraphicActor). The min and max methods
 * scan the list from the first element and throw InvalidOperationException when it is empty.
 * Lookup by name is a linear search.
 */
using System;
using System.Collections;



namespace Peltatec
{

  //Actors liste:
  public class GraphicActor
  {
    protected bool positive;
    protected double val;
    protected double val2;
    protected String name;

    public bool Positive
    {
      set { this.positive = value; }
      get { return this.positive; }
    }

    public double Value
    {
      set { this.val = value; }
      get { return this.val; }
    }

    public double Value2
    {
      set { this.val2 = value; }
      get { return this.val2; }
    }

    public String Name
    {
      // A null name is stored as "Anonyme", and every constructor goes through this setter, so
      // Name is never null once built.
      set
      {
        if(value != null)
          this.name = value;
        else
          this.name = "Anonyme";
      }
      get { return this.name; }
    }


    /// <summary>
    /// Only the three-value constructor sets val2; every other constructor leaves it at the field
    /// default of 0.
    /// </summary>
    public GraphicActor(String name)
    {
      this.Name = name;
      this.positive = true;
      this.val = 0;
    }


    public GraphicActor(String name, double val)
    {
      this.Name = name;
      this.positive = true;
      this.val = val;
    }


    public GraphicActor(String name, double val, double val2)
    {
      this.Name = name;
      this.positive = true;
      this.val = val;
      this.val2 = val2;
    }


    public GraphicActor(String name, double val, bool positive)
    {
      this.Name = name;
      this.positive = positive;
      this.val = val;
    }


    public GraphicActor(String name, bool positive)
    {
      this.Name = name;
      this.positive = positive;
      this.val = 0;
    }
  }


  public class GraphicActorsList : System.Collections.CollectionBase
  {
    public GraphicActorsList()
    {
    }


    public void Add(GraphicActor graphicActor)
    {
      List.Add(graphicActor);
    }

    public void Add(String name, double val)
    {
      GraphicActor graphicActor = new GraphicActor(name, val);
      this.Add(graphicActor);
    }

    public void Add(String name, double val1, double val2)
    {
      GraphicActor graphicActor = new GraphicActor(name, val1, val2);
      this.Add(graphicActor);
    }


    public void Insert(int Index, GraphicActor graphicActor)
    {
      List.Insert(Index, graphicActor);
    }


    /// <summary>
    /// Seeds with the first Value, then keeps any smaller one, e.g. values 3, -2, 5 give 3, then
    /// -2, then -2.
    /// </summary>
    public double GetMinValue()
    {
      double minVal;
      if(this.Count > 0)
        minVal = ((GraphicActor)this.List[0]).Value;
      else
        throw new System.InvalidOperationException();

      for(int i = 1; i < this.Count; i++)
      {
        if(((GraphicActor)this.List[i]).Value < minVal)
        {
          minVal = ((GraphicActor)this.List[i]).Value;
        }
      }

      return minVal;
    }

    public double GetMinValue2()
    {
      double minVal;
      if(this.Count > 0)
        minVal = ((GraphicActor)this.List[0]).Value2;
      else
        throw new System.InvalidOperationException();

      for(int i = 1; i < this.Count; i++)
      {
        if(((GraphicActor)this.List[i]).Value2 < minVal)
        {
          minVal = ((GraphicActor)this.List[i]).Value2;
        }
      }

      return minVal;
    }


    public double GetMaxValue()
    {
      double maxVal;
      if(this.Count > 0)
        maxVal = ((GraphicActor)this.List[0]).Value;
      else
        throw new System.InvalidOperationException();

      for(int i = 1; i < this.Count; i++)
      {
        if(((GraphicActor)this.List[i]).Value > maxVal)
        {
          maxVal = ((GraphicActor)this.List[i]).Value;
        }
      }

      // A maximum of exactly 0 is returned as 1, so values -4, 0 give 1 and all-zero values give
      // 1; GetMaxValue2 returns its maximum unchanged.
      if(maxVal == 0)
        return 1;

      return maxVal;
    }

    public double GetMaxValue2()
    {
      double maxVal;
      if(this.Count > 0)
        maxVal = ((GraphicActor)this.List[0]).Value2;
      else
        throw new System.InvalidOperationException();

      for(int i = 1; i < this.Count; i++)
      {
        if(((GraphicActor)this.List[i]).Value2 > maxVal)
        {
          maxVal = ((GraphicActor)this.List[i]).Value2;
        }
      }

      return maxVal;
    }

    public GraphicActor this[int Index]
    {
      get { return (GraphicActor)List[Index]; }
    }

    /// <summary>
    /// Compares with string equality, so with duplicate names the first match by index wins, and
    /// null is returned when no name matches.
    /// </summary>
    public GraphicActor this[String Name]
    {
      get
      {
        for(int i = 0; i < Count; i++)
        {
          if(this[i].Name == Name)
          {
            return this[i];
          }
        }

        return null;
      }
    }
  }
}
