/*
 * Declares five serializable data transfer classes with no members, so their instances carry no
 * data when serialized.
 */
using System;

namespace Brarovo.Front.Api.Data.DataTransferObjects
{
    [Serializable]
    public class CheckSplitResultDto
    {
    }

    [Serializable]
    public class FoodValue
    {
    }

    [Serializable]
    public class HierarchicalMenu
    {
    }

    [Serializable]
    public class PreliminaryOrderItemProduct
    {
    }

    [Serializable]
    public class SmsSendingResultDto
    {
    }
}
