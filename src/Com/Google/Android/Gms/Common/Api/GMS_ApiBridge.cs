namespace Com.Google.Android.Gms.Common.Api
{
	/// <summary>
	/// A class modelling com.google.android.gms.common.api.Result.
	/// </summary>
	public interface Result
	{
		Status getStatus();
	}

	/// <summary>
	/// A class modelling com.google.android.gms.common.api.ResultCallback.
	/// </summary>
	public interface ResultCallback<R> where R : Result
	{
		void onResult(R arg_Result_1);
	}	
}
