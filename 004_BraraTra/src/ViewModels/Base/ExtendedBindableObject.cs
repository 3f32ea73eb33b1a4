/*
 * Lets view models raise property change from a lambda such as () => IsBusy instead of a string:
 * the member name is read from the expression and passed to BindableObject's OnPropertyChanged, so
 * a rename cannot leave a stale name.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using Xamarin.Forms;

namespace BraraTra.ViewModels.Base
{
    public abstract class ExtendedBindableObject : BindableObject
    {
        public void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            var name = GetMemberInfo(property).Name;
            OnPropertyChanged(name);
        }

        private MemberInfo GetMemberInfo(Expression expression)
        {
            MemberExpression operand;
            LambdaExpression lambdaExpression = (LambdaExpression)expression;
            // A body wrapped in a conversion (UnaryExpression) is unwrapped to reach the member;
            // any body that is not a member access fails the cast.
            if (lambdaExpression.Body is UnaryExpression)
            {
                UnaryExpression unaryExpression = (UnaryExpression)(lambdaExpression.Body);
                operand = (MemberExpression)(unaryExpression.Operand);
            }
            else
                operand = (MemberExpression)lambdaExpression.Body;
            return operand.Member;
        }
    }
}
