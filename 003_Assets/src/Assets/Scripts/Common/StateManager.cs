/*
 * Keeps a list of states, each identified by one enum value and carrying start, update and end
 * callbacks, and runs the active one as a MonoBehaviour. Register adds states, Find looks one up,
 * and Change switches the current state by enum value or by instance. Unity's per-frame Update
 * forwards to the current state's OnUpdate.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[System.Serializable]
public class State
{
	//스테이트 enum
	public StateEnum stateEnum;
	
	//스테이트가 시작될때 실행
	public EventFunction OnStart;
	
	//스테이트가 실행되는 동안 
	public EventFunction OnUpdate;
	
	//스테이트가 종료될때 실행 
	public EventFunction OnEnd;
	
	/// <summary>
	/// Summed across every registered state by GetTotal.
	/// </summary>
	public int gold;
	
	public bool isInput;
	
	public State(StateEnum stateEnum) {
		this.stateEnum = stateEnum;
	}

	public State(string stateName) {
		// Enum.Parse throws if the name is not a member of StateEnum.
		stateEnum = (StateEnum)Enum.Parse(typeof(StateEnum), stateName);
	}
}

[System.Serializable]
public class StateManager : MonoBehaviour
{
	private List<State> states;
	
	private State currentState;
	
	public StateManager()
	{
		states = new List<State>();
	}

	/// <summary>
	/// The linear scan rejects a second state with the same enum value, so Find can only ever match
	/// one entry.
	/// </summary>
	public virtual void Register(State _state)
	{
		foreach(State state in states)
		{
			if(_state.stateEnum == state.stateEnum)
			{
				throw new Exception("중복되었음");
			}
		}
		
		states.Add(_state);

	}
	
	public virtual State Find(StateEnum stateEnum)
	{
		foreach(State state in states)
		{
			if(state.stateEnum == stateEnum)
				return state;
		}
		
		// An unregistered value throws instead of returning null, so Change(StateEnum) never
		// receives a null state.
		throw new Exception("존재하지 않음");
	}
	
	public virtual void Change(StateEnum nextStateEnum)
	{
		Change(Find(nextStateEnum));
	}
	
	/// <summary>
	/// Switching to the state already current runs no callbacks. Otherwise the old state's OnEnd
	/// runs before the new one's OnStart. Passing null ends the current state and leaves none
	/// active.
	/// </summary>
	public virtual void Change(State nextState)
	{
		if(currentState != nextState)
		{
			if(currentState != null)
			{
				print(currentState.stateEnum);
				currentState.OnEnd();
			}
				
			if(nextState != null)
			{
				print(nextState.stateEnum);
				nextState.OnStart();
			}
		}
		
		currentState = nextState;
	}
	
	public virtual void Update()
	{
		if(currentState != null)
			currentState.OnUpdate();
	}
	
	public virtual int GetTotal()
	{
		int total = 0;
		foreach(State state in states)
		{
			total += state.gold;
		}
		
		return total;
	}

	public virtual void Main () {}
}
