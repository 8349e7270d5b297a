// Stand-in for Windows Workflow Foundation (WF4: System.Activities), which neither Mono has nor a registry serves:
// only the types that SetWholeStatus.xaml.cs names and those that run its body. WorkflowInvoker runs an activity's
// body in one environment made of its arguments; a CSharpValue is evaluated through the root's compiled expressions.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Markup;
using System.Xaml;
using System.Activities.XamlIntegration;

namespace System.Activities
{
    [ContentProperty("Implementation")]
    public abstract class Activity
    {
        // WF4's body is a protected Func<Activity>; Mono's System.Xaml sets a public one on the root.
        public Activity Implementation { get; set; }

        internal virtual object Run(CodeActivityContext context)
        {
            return this.Implementation?.Run(context);
        }
    }

    public abstract class CodeActivity : Activity
    {
        protected abstract void Execute(CodeActivityContext context);

        internal override object Run(CodeActivityContext context)
        {
            this.Execute(context);
            return null;
        }
    }

    [ContentProperty("Expression")]
    public class InArgument<T>
    {
        public Activity Expression { get; set; }
    }

    public class Location
    {
        public object Value { get; set; }
    }

    public class LocationReference
    {
        public LocationReference(string name, Type type)
        {
            this.Name = name;
            this.Type = type;
        }

        public string Name { get; }

        public Type Type { get; }
    }

    public class ActivityContext
    {
        internal Activity Root;
        internal ICollection<object> Extensions;
        internal readonly List<LocationReference> LocationReferences = new List<LocationReference>();
        internal readonly List<Location> Locations = new List<Location>();
        internal CompiledDataContext[] DataContexts;
    }

    public class CodeActivityContext : ActivityContext
    {
        public T GetValue<T>(InArgument<T> argument)
        {
            return (T)argument.Expression.Run(this);
        }

        public T GetExtension<T>() where T : class
        {
            return this.Extensions.OfType<T>().FirstOrDefault();
        }
    }

    public class WorkflowInvoker
    {
        private readonly Activity workflow;

        public WorkflowInvoker(Activity workflow)
        {
            this.workflow = workflow;
        }

        public ICollection<object> Extensions { get; } = new List<object>();

        /// <summary>
        /// Returns nothing here, while WF4's WorkflowInvoker.Invoke returns the workflow's output
        /// arguments as a dictionary.
        /// </summary>
        public void Invoke(IDictionary<string, object> inputs)
        {
            CodeActivityContext context = new CodeActivityContext { Root = this.workflow, Extensions = this.Extensions };
            foreach (PropertyInfo argument in this.workflow.GetType().GetProperties())
            {
                if (argument.PropertyType.IsGenericType && argument.PropertyType.GetGenericTypeDefinition() == typeof(InArgument<>))
                {
                    object value;
                    // A property with no matching key gets null, and keys that match no property
                    // are ignored; WF4 rejects inputs that name no argument of the root activity.
                    inputs.TryGetValue(argument.Name, out value);
                    context.LocationReferences.Add(new LocationReference(argument.Name, argument.PropertyType.GetGenericArguments()[0]));
                    context.Locations.Add(new Location { Value = value });
                }
            }
            this.workflow.Run(context);
        }
    }
}

namespace System.Activities.Statements
{
    [ContentProperty("Activities")]
    public class Sequence : Activity
    {
        public Collection<Activity> Activities { get; } = new Collection<Activity>();

        internal override object Run(CodeActivityContext context)
        {
            foreach (Activity activity in this.Activities)
            {
                activity.Run(context);
            }
            return null;
        }
    }
}

namespace Microsoft.CSharp.Activities
{
    using System;
    using System.Activities;

    [ContentProperty("ExpressionText")]
    public class CSharpValue<TResult> : Activity
    {
        public string ExpressionText { get; set; }

        internal override object Run(CodeActivityContext context)
        {
            ICompiledExpressionRoot root = (ICompiledExpressionRoot)context.Root;
            int expressionId;
            if (!root.CanExecuteExpression(this.ExpressionText, false, context.LocationReferences, out expressionId))
            {
                throw new NotSupportedException("Expression '" + this.ExpressionText + "' is not compiled.");
            }
            return root.InvokeExpression(expressionId, context.LocationReferences, context);
        }
    }
}

namespace System.Activities.XamlIntegration
{
    public interface ICompiledExpressionRoot
    {
        bool CanExecuteExpression(string expressionText, bool isReference, IList<LocationReference> locations, out int expressionId);

        object InvokeExpression(int expressionId, IList<LocationReference> locations, ActivityContext activityContext);
    }

    public abstract class CompiledDataContext
    {
        private readonly IList<Location> locations;

        protected CompiledDataContext(IList<LocationReference> locations, ActivityContext activityContext)
        {
            this.locations = locations.Select(l => activityContext.Locations[activityContext.LocationReferences.IndexOf(l)]).ToList();
        }

        protected CompiledDataContext(IList<Location> locations)
        {
            this.locations = locations;
        }

        protected CompiledDataContext(IList<LocationReference> locationReferences)
        {
        }

        protected object GetVariableValue(int index)
        {
            return this.locations[index].Value;
        }

        protected void SetVariableValue(int index, object value)
        {
            this.locations[index].Value = value;
        }

        protected virtual void GetValueTypeValues()
        {
        }

        protected static Expression RewriteExpressionTree(Expression originalExpression)
        {
            return originalExpression;
        }

        protected static object GetDataContextActivities(Activity compiledRoot, bool forImplementation)
        {
            return compiledRoot;
        }

        protected static CompiledDataContext[] GetCompiledDataContextCache(object dataContextActivities, ActivityContext activityContext, Activity compiledRoot, bool forImplementation, int compiledDataContextCount)
        {
            return activityContext.DataContexts ?? (activityContext.DataContexts = new CompiledDataContext[compiledDataContextCount]);
        }
    }

    public static class ActivityXamlServices
    {
        // Loads the component's body from its embedded .g.xaml resource into the instance.
        public static void InitializeComponent(Type componentType, object componentInstance)
        {
            Assembly assembly = componentType.Assembly;
            string resource = assembly.GetManifestResourceNames().First(n => n.EndsWith("." + componentType.Name + ".g.xaml"));
            XamlSchemaContext schemaContext = new XamlSchemaContext();
            using (XamlXmlReader reader = new XamlXmlReader(assembly.GetManifestResourceStream(resource), schemaContext, new XamlXmlReaderSettings { LocalAssembly = assembly }))
            {
                XamlServices.Transform(reader, new XamlObjectWriter(schemaContext, new XamlObjectWriterSettings { RootObjectInstance = componentInstance }));
            }
        }
    }
}
