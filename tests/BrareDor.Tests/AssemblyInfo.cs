using Xunit;

// The program keeps its project in statics (SiteMap.This, LangDic, Settings) and its forms share one
// Windows Forms thread under Mono: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
