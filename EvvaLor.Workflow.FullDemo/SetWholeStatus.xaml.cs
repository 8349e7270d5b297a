using System;
namespace EvvaLor.Workflow.FullDemo
{
    using System.Activities;
    using System.Activities.XamlIntegration;
    using System.Activities.Statements;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime;

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class SetWholeStatus : System.Activities.Activity, System.ComponentModel.ISupportInitialize, System.Activities.XamlIntegration.ICompiledExpressionRoot
    {
        
        #line hidden
        
        private System.Activities.Activity rootActivity;

        private object dataContextActivities;
        
        private bool _contentLoaded;
        
        private System.Activities.InArgument<string> _Status;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Activities", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string GetLanguage()
        {
            return "C#";
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Activities", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.BrowsableAttribute(false)]
        public object InvokeExpression(int expressionId, System.Collections.Generic.IList<LocationReference> locations, ActivityContext activityContext)
        {

            if (this.rootActivity == null)
            {
                this.rootActivity = this;
            }
            if (this.dataContextActivities == null)
            {
                this.dataContextActivities = SetWholeStatus_TypedDataContext0_ForReadOnly.GetDataContextActivitiesHelper(this.rootActivity, this.forImplementation);
            }

            if (expressionId == 0)
            {
                CompiledDataContext[] compiledContexts = SetWholeStatus_TypedDataContext1_ForReadOnly.GetCompiledDataContextCacheHelper(this.dataContextActivities, activityContext, this.rootActivity, this.forImplementation, 1);
                if (compiledContexts[0] == null)
                {
                    compiledContexts[0] = new SetWholeStatus_TypedDataContext1_ForReadOnly(locations, activityContext, true);
                }
                SetWholeStatus_TypedDataContext1_ForReadOnly compiledContext0=(SetWholeStatus_TypedDataContext1_ForReadOnly)compiledContexts[0];
                return compiledContext0.ValueType___Expr0Get();
            }
            if (expressionId == 1)
            {
                CompiledDataContext[] compiledContexts = SetWholeStatus_TypedDataContext1_ForReadOnly.GetCompiledDataContextCacheHelper(this.dataContextActivities, activityContext, this.rootActivity, this.forImplementation, 1);
                if (compiledContexts[0] == null)
                {
                    compiledContexts[0] = new SetWholeStatus_TypedDataContext1_ForReadOnly(locations, activityContext, true);
                }
                SetWholeStatus_TypedDataContext1_ForReadOnly compiledContext1=(SetWholeStatus_TypedDataContext1_ForReadOnly)compiledContexts[0];
                return compiledContext1.ValueType___Expr1Get();
            }
            return null;
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Activities", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.BrowsableAttribute(false)]
        public object InvokeExpression(int expressionId, System.Collections.Generic.IList<Location> locations)
        {

            if (this.rootActivity == null)
            {
                this.rootActivity = this;
            }
            if (expressionId == 0)
            {
                SetWholeStatus_TypedDataContext1_ForReadOnly compiledContext0 = new SetWholeStatus_TypedDataContext1_ForReadOnly(locations, true);
                return compiledContext0.ValueType___Expr0Get();
            }
            if (expressionId == 1)
            {
                SetWholeStatus_TypedDataContext1_ForReadOnly compiledContext1 = new SetWholeStatus_TypedDataContext1_ForReadOnly(locations, true);
                return compiledContext1.ValueType___Expr1Get();
            }
            return null;
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Activities", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool CanExecuteExpression(string expressionText, bool isReference, System.Collections.Generic.IList<LocationReference> locations, out int expressionId)
        {
            if (!isReference && ((expressionText == "Status") && SetWholeStatus_TypedDataContext1_ForReadOnly.Validate(locations, true, 0)))
            {
                expressionId = 0;
                return true;
            }
            if (!isReference && ((expressionText == "Status") && SetWholeStatus_TypedDataContext1_ForReadOnly.Validate(locations, true, 0)))
            {
                expressionId = 1;
                return true;
            }
            expressionId = -1;
            return false;
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Activities", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Collections.Generic.IList<string> GetRequiredLocations(int expressionId)
        {
            return null;
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Activities", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Linq.Expressions.Expression GetExpressionTreeForExpression(int expressionId, System.Collections.Generic.IList<LocationReference> locationReferences)
        {
            if (expressionId == 0)
            {
                return new SetWholeStatus_TypedDataContext1_ForReadOnly(locationReferences).__Expr0GetTree();
            }
            if (expressionId == 1)
            {
                return new SetWholeStatus_TypedDataContext1_ForReadOnly(locationReferences).__Expr1GetTree();
            }
            return null;
        }

        private bool forImplementation=true;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("XamlBuildTask", "4.0.0.0")]
        public SetWholeStatus()
        {
            this.InitializeComponent();
        }

        public System.Activities.InArgument<string> Status
        {
            get
            {
                return this._Status;
            }
            set
            {
                this._Status = value;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Activities", "4.0.0.0")]
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private class SetWholeStatus_TypedDataContext1_ForReadOnly : SetWholeStatus_TypedDataContext0_ForReadOnly
        {

            private int locationsOffset;

            private static int expectedLocationsCount;

            public SetWholeStatus_TypedDataContext1_ForReadOnly(System.Collections.Generic.IList<LocationReference> locations, ActivityContext activityContext, bool computelocationsOffset)
                        : base(locations, activityContext, false)
            {
                if (computelocationsOffset)
                {
                    this.SetLocationsOffset(locations.Count - expectedLocationsCount);
                }
            }

            public SetWholeStatus_TypedDataContext1_ForReadOnly(System.Collections.Generic.IList<Location> locations, bool computelocationsOffset)
                        : base(locations, false)
            {
                if (computelocationsOffset)
                {
                    this.SetLocationsOffset(locations.Count - expectedLocationsCount);
                }
            }

            public SetWholeStatus_TypedDataContext1_ForReadOnly(System.Collections.Generic.IList<LocationReference> locationReferences)
                        : base(locationReferences)
            {
            }

            protected string Status
            {
                get
                {
                    return ((string)(this.GetVariableValue(locationsOffset)));
                }
            }

            internal static CompiledDataContext[] GetCompiledDataContextCacheHelper(object dataContextActivities, ActivityContext activityContext, Activity compiledRoot, bool forImplementation, int compiledDataContextCount)
            {
                return CompiledDataContext.GetCompiledDataContextCache(dataContextActivities, activityContext, compiledRoot, forImplementation, compiledDataContextCount);
            }

            public virtual void SetLocationsOffset(int locationsOffsetValue)
            {
                locationsOffset = locationsOffsetValue;
                base.SetLocationsOffset(locationsOffset);
            }

            internal System.Linq.Expressions.Expression __Expr0GetTree()
            {
                Expression<System.Func<string>> lambdaExpr = () => ((string)(this.Status));
                return RewriteExpressionTree(lambdaExpr);
            }

            [System.Diagnostics.DebuggerHidden()]
            public string __Expr0Get()
            {
                return ((string)(this.Status));
            }
            public string ValueType___Expr0Get()
            {
                this.GetValueTypeValues();
                return __Expr0Get();
            }

            internal System.Linq.Expressions.Expression __Expr1GetTree()
            {
                Expression<System.Func<string>> lambdaExpr = () => ((string)(this.Status));
                return RewriteExpressionTree(lambdaExpr);
            }

            [System.Diagnostics.DebuggerHidden()]
            public string __Expr1Get()
            {
                return ((string)(this.Status));
            }
            public string ValueType___Expr1Get()
            {
                this.GetValueTypeValues();
                return __Expr1Get();
            }
            public static bool Validate(System.Collections.Generic.IList<LocationReference> locationReferences, bool validateLocationCount, int offset)
            {
                if (validateLocationCount && (locationReferences.Count < 1))
                {
                    return false;
                }
                if (validateLocationCount)
                {
                    offset = locationReferences.Count - 1;
                }
                expectedLocationsCount = 1;
                if (((locationReferences[offset].Name != "Status") || (locationReferences[offset].Type != typeof(string))))
                {
                    return false;
                }
                return SetWholeStatus_TypedDataContext0_ForReadOnly.Validate(locationReferences, false, offset);
            }
        }

        private void BeforeInitializeComponent(ref bool isInitialized)
        {
            if (isInitialized)
            {
                return;
            }
            ActivityXamlServices.InitializeComponent(typeof(SetWholeStatus), this);
            isInitialized = true;
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Activities", "4.0.0.0")]
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private class SetWholeStatus_TypedDataContext0 : CompiledDataContext
        {

            private int locationsOffset;

            private static int expectedLocationsCount;

            public SetWholeStatus_TypedDataContext0(System.Collections.Generic.IList<LocationReference> locations, ActivityContext activityContext, bool computelocationsOffset)
                        : base(locations, activityContext)
            {
                if (computelocationsOffset)
                {
                    this.SetLocationsOffset(locations.Count - expectedLocationsCount);
                }
            }

            public SetWholeStatus_TypedDataContext0(System.Collections.Generic.IList<Location> locations, bool computelocationsOffset)
                        : base(locations)
            {
                if (computelocationsOffset)
                {
                    this.SetLocationsOffset(locations.Count - expectedLocationsCount);
                }
            }

            public SetWholeStatus_TypedDataContext0(System.Collections.Generic.IList<LocationReference> locationReferences)
                        : base(locationReferences)
            {
            }

            internal static object GetDataContextActivitiesHelper(Activity compiledRoot, bool forImplementation)
            {
                return CompiledDataContext.GetDataContextActivities(compiledRoot, forImplementation);
            }

            internal static CompiledDataContext[] GetCompiledDataContextCacheHelper(object dataContextActivities, ActivityContext activityContext, Activity compiledRoot, bool forImplementation, int compiledDataContextCount)
            {
                return CompiledDataContext.GetCompiledDataContextCache(dataContextActivities, activityContext, compiledRoot, forImplementation, compiledDataContextCount);
            }

            public virtual void SetLocationsOffset(int locationsOffsetValue)
            {
                locationsOffset = locationsOffsetValue;
            }

            public static bool Validate(System.Collections.Generic.IList<LocationReference> locationReferences, bool validateLocationCount, int offset)
            {
                if ((validateLocationCount && (locationReferences.Count < 0)))
                {
                    return false;
                }
                expectedLocationsCount = 0;
                return true;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Activities", "4.0.0.0")]
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private class SetWholeStatus_TypedDataContext0_ForReadOnly : CompiledDataContext
        {

            private int locationsOffset;

            private static int expectedLocationsCount;

            public SetWholeStatus_TypedDataContext0_ForReadOnly(System.Collections.Generic.IList<LocationReference> locations, ActivityContext activityContext, bool computelocationsOffset)
                        : base(locations, activityContext)
            {
                if (computelocationsOffset)
                {
                    this.SetLocationsOffset(locations.Count - expectedLocationsCount);
                }
            }

            public SetWholeStatus_TypedDataContext0_ForReadOnly(System.Collections.Generic.IList<Location> locations, bool computelocationsOffset)
                        : base(locations)
            {
                if (computelocationsOffset)
                {
                    this.SetLocationsOffset(locations.Count - expectedLocationsCount);
                }
            }

            public SetWholeStatus_TypedDataContext0_ForReadOnly(System.Collections.Generic.IList<LocationReference> locationReferences)
                        : base(locationReferences)
            {
            }

            internal static object GetDataContextActivitiesHelper(Activity compiledRoot, bool forImplementation)
            {
                return CompiledDataContext.GetDataContextActivities(compiledRoot, forImplementation);
            }

            internal static CompiledDataContext[] GetCompiledDataContextCacheHelper(object dataContextActivities, ActivityContext activityContext, Activity compiledRoot, bool forImplementation, int compiledDataContextCount)
            {
                return CompiledDataContext.GetCompiledDataContextCache(dataContextActivities, activityContext, compiledRoot, forImplementation, compiledDataContextCount);
            }

            public virtual void SetLocationsOffset(int locationsOffsetValue)
            {
                locationsOffset = locationsOffsetValue;
            }

            public static bool Validate(System.Collections.Generic.IList<LocationReference> locationReferences, bool validateLocationCount, int offset)
            {
                if ((validateLocationCount && (locationReferences.Count < 0)))
                {
                    return false;
                }
                expectedLocationsCount = 0;
                return true;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Activities", "4.0.0.0")]
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private class SetWholeStatus_TypedDataContext1 : SetWholeStatus_TypedDataContext0
        {

            private int locationsOffset;

            private static int expectedLocationsCount;

            public SetWholeStatus_TypedDataContext1(System.Collections.Generic.IList<LocationReference> locations, ActivityContext activityContext, bool computelocationsOffset)
                        : base(locations, activityContext, false)
            {
                if (computelocationsOffset)
                {
                    this.SetLocationsOffset(locations.Count - expectedLocationsCount);
                }
            }

            public SetWholeStatus_TypedDataContext1(System.Collections.Generic.IList<Location> locations, bool computelocationsOffset)
                        : base(locations, false)
            {
                if (computelocationsOffset)
                {
                    this.SetLocationsOffset(locations.Count - expectedLocationsCount);
                }
            }

            public SetWholeStatus_TypedDataContext1(System.Collections.Generic.IList<LocationReference> locationReferences)
                        : base(locationReferences)
            {
            }

            protected string Status
            {
                get
                {
                    return ((string)(this.GetVariableValue(locationsOffset)));
                }
                set
                {
                    this.SetVariableValue(locationsOffset, value);
                }
            }

            internal static CompiledDataContext[] GetCompiledDataContextCacheHelper(object dataContextActivities, ActivityContext activityContext, Activity compiledRoot, bool forImplementation, int compiledDataContextCount)
            {
                return CompiledDataContext.GetCompiledDataContextCache(dataContextActivities, activityContext, compiledRoot, forImplementation, compiledDataContextCount);
            }

            public virtual void SetLocationsOffset(int locationsOffsetValue)
            {
                locationsOffset = locationsOffsetValue;
                base.SetLocationsOffset(locationsOffset);
            }

            public static bool Validate(System.Collections.Generic.IList<LocationReference> locationReferences, bool validateLocationCount, int offset)
            {
                if ((validateLocationCount && (locationReferences.Count < 1)))
                {
                    return false;
                }
                if (validateLocationCount)
                {
                    offset = locationReferences.Count - 1;
                }
                expectedLocationsCount = 1;
                if (((locationReferences[offset].Name != "Status") || (locationReferences[offset].Type != typeof(string))))
                {
                    return false;
                }
                return SetWholeStatus_TypedDataContext0.Validate(locationReferences, false, offset);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("XamlBuildTask", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            bool isInitialized = false;
            this.BeforeInitializeComponent(ref isInitialized);
            if (isInitialized)
            {
                return;
            }
            string resourceName = FindResource();
            System.IO.Stream stream = typeof(SetWholeStatus).Assembly.GetManifestResourceStream(resourceName);
            System.Xml.XmlReader reader = null;
            System.Xaml.XamlReader xamlReader = null;
            System.Xaml.XamlObjectWriter xamlWriter = null;
            try
            {
                System.Xaml.XamlSchemaContext schemaContext = XamlStaticHelperNamespace._XamlStaticHelper.SchemaContext;
                reader = System.Xml.XmlReader.Create(stream);
                System.Xaml.XamlXmlReaderSettings _XamlReaderSettings = new System.Xaml.XamlXmlReaderSettings();
                _XamlReaderSettings.LocalAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                _XamlReaderSettings.AllowProtectedMembersOnRoot = true;
                xamlReader = new System.Xaml.XamlXmlReader(reader, schemaContext, _XamlReaderSettings);
                System.Xaml.XamlObjectWriterSettings _XamlObjectWriterSettings = new System.Xaml.XamlObjectWriterSettings();
                _XamlObjectWriterSettings.RootObjectInstance = this;
                _XamlObjectWriterSettings.AccessLevel = System.Xaml.Permissions.XamlAccessLevel.PrivateAccessTo(typeof(SetWholeStatus));
                xamlWriter = new System.Xaml.XamlObjectWriter(schemaContext, _XamlObjectWriterSettings);
                System.Xaml.XamlServices.Transform(xamlReader, xamlWriter);
            }
            finally
            {
                if ((reader != null))
                {
                    ((System.IDisposable)(reader)).Dispose();
                }
                if ((xamlReader != null))
                {
                    ((System.IDisposable)(xamlReader)).Dispose();
                }
                if ((xamlWriter != null))
                {
                    ((System.IDisposable)(xamlWriter)).Dispose();
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("XamlBuildTask", "4.0.0.0")]
        private string FindResource()
        {
            string[] resources = typeof(SetWholeStatus).Assembly.GetManifestResourceNames();
            int i = 0;
            for (; (i < resources.Length); i = (i + 1))
            {
                string currentResource = resources[i];
                if ((currentResource.Contains(".SetWholeStatus.g.xaml") || currentResource.Equals("SetWholeStatus.g.xaml")))
                {
                    return currentResource;
                }
            }
            throw new System.InvalidOperationException("Resource not found.");
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("XamlBuildTask", "4.0.0.0")]
        void System.ComponentModel.ISupportInitialize.BeginInit()
        {
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("XamlBuildTask", "4.0.0.0")]
        void System.ComponentModel.ISupportInitialize.EndInit()
        {
            this.InitializeComponent();
        }
    }
}
