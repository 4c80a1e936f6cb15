/*
 * Presents a MethodSignature model for display. Name, return type, description and group are
 * edited through SetProperty and written back to the model, while FullSignature and
 * ToString(options) produce plain text by delegating to the model. ToInlineText builds the same
 * signature as a list of WPF Run elements, colouring types green and parameter names blue.
 * ToExpression passes through to the model to build an OfmlExpression, optionally with supplied
 * values.
 */
using BRAMETRA.Data.Extensions;
using BRAMETRA.Mvvm;
using BRAMETRA.Ofml;
using BRAMETRA.X3gPlugin.OfmlConsole.OfmlMethods;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Documents;
using System.Windows.Media;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels
{
  public class MethodSignatureViewModel : ViewModelBase
  {
    private static readonly SolidColorBrush _DataTypeColor = Brushes.Green;
    private static readonly SolidColorBrush _ParameterColor = Brushes.Blue;

    public MethodSignatureViewModel(MethodSignature methodSignature)
    {
      MethodSignature = methodSignature;
    }

    public string Name { get => MethodSignature.Name; set => SetProperty(Name, value, () => MethodSignature.Name = value, nameof(Name)); }
    public DataType? ReturnType { get => MethodSignature.ReturnType; set => SetProperty(ReturnType, value, () => MethodSignature.ReturnType = value, nameof(ReturnType)); }

    public string Description { get => MethodSignature.Description; set => SetProperty(Description, value, () => MethodSignature.Description = value, nameof(Description)); }

    /// <summary>
    /// Builds a new list from the parameter dictionary's values on every access, in the order that
    /// collection enumerates them.
    /// </summary>
    public List<MethodParameter> Parameters => MethodSignature.Parameters.Values.ToList();

    public string Group { get => MethodSignature.Group; set => SetProperty(Group, value, () => MethodSignature.Group = value, nameof(Group)); }
    public string FullSignature => ToString(SignatureSchemaOptions.ShowParameterType | SignatureSchemaOptions.ShowReturnType);
    public List<string> Keywords => MethodSignature.Keywords;
    private MethodSignature MethodSignature { get; }

    public List<Inline> ToInlineText()
    {
      return ToInlineText(SignatureSchemaOptions.None);
    }
    /// <summary>
    /// Example with ShowParameterType and ShowReturnType for f(a, b): the runs are "f", "(", type
    /// of a, ": ", "a", ", ", type of b, ": ", "b", ")", " -&gt; ", return type. The separator is
    /// skipped after the last parameter, and with no parameters only the name and "()" appear.
    /// </summary>
    public List<Inline> ToInlineText(SignatureSchemaOptions options)
    {
      var l = new List<Inline>();

      l.Add(new Run(Name));
      l.Add(new Run("("));
      for (int p = 0; p < Parameters.Count; p++)
      {
        if (options.HasFlag(SignatureSchemaOptions.ShowParameterType))
        {
          // Uses the DataType value description when one exists, otherwise the enum's ToString.
          var parameterType = Parameters[p].Type.GetValueDescription<DataType>() ?? Parameters[p].Type.ToString();
          l.Add(new Run(parameterType) { Foreground = _DataTypeColor });
          l.Add(new Run(": "));
        }

        l.Add(new Run(Parameters[p].Name) { Foreground = _ParameterColor });

        if (p < Parameters.Count - 1)
          l.Add(new Run(", "));
      }

      l.Add(new Run(")"));

      if (options.HasFlag(SignatureSchemaOptions.ShowReturnType))
      {
        // A null ReturnType skips both conversions and is shown as Void.
        var returnType = ReturnType?.GetValueDescription() ?? ReturnType?.ToString() ?? "Void";

        l.Add(new Run(" -> "));
        l.Add(new Run(returnType) {Foreground = _DataTypeColor});
      }

      return l;
    }
    public OfmlExpression ToExpression()
    {
      return MethodSignature.ToExpression();
    }
    public OfmlExpression ToExpression(Dictionary<string, string> values)
    {
      return MethodSignature.ToExpression(values);
    }

    public override string ToString()
    {
      return $"{base.ToString()} | {MethodSignature.ToString()}";
    }

    public string ToString(SignatureSchemaOptions options)
    {
      return MethodSignature.ToString(options);
    }
  }
}
