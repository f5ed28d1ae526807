/*
 * Holds one feedback questionnaire read from JSON and drives stepping through its questions one at
 * a time. Assigning Items links each question back to this object, subscribes to its changes, and
 * resets the navigation state and the count of enabled questions. When a question reports ids to
 * disable or enable, the matching sibling questions change state and the count is redone.
 * GetNextQuestion and GetPrevQuestion skip disabled questions, while TitleDisplay shows the
 * position against that count.
 */
using System;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;

namespace PostOp.Shared.Models
{
	public class PatientFeedbackContent : INotifyPropertyChanged
	{
		public PatientFeedbackContent()
		{
		}

		[JsonProperty("category")]
		public string Category
		{ 
			get { return category; }

			set
			{
				if (string.Equals(category, value, StringComparison.Ordinal))
				{
					return;
				}

				category = value;

				OnPropertyChanged("Category");
			}
		}

		[JsonProperty("display")]
		public string Display
		{
			get { return display; }

			set
			{
				if (string.Equals(display, value, StringComparison.Ordinal))
				{
					return;
				}

				display = value;

				// TitleDisplay is built from Display, so a change here is also announced for that
				// computed property.
				OnPropertyChanged("TitleDisplay");
				OnPropertyChanged("Display");
			}
		}

		[JsonProperty("hasItems")]
		public bool HasItems
		{ 
			get { return hasItems; }

			set
			{
				if (hasItems == value)
				{
					return;
				}

				hasItems = value;

				OnPropertyChanged("HasItems");
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string category;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string display;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool hasItems;

		List<PatientFeedbackQuestion> items;

		[JsonProperty("items")]
		public List<PatientFeedbackQuestion> Items
		{ 
			get { return items; }

			set
			{
				if (items == value)
				{
					return;
				}

				items = value;

				OnPropertyChanged("Items");

				// With a list of one question, IsFirst and IsLast both end up true; with three
				// questions, IsLast goes back to false. A null list leaves both false and skips
				// the rest.
				IsFirst = false;
				IsLast = false;

				if (items != null)
				{
					CurrentQuestionIndex = 0;
					if (items.Count > 0)
					{
						CurrentQuestion = items[0];

						IsFirst = true;
						IsLast = true;
					}

					if (items.Count > 1)
					{
						IsLast = false;
					}

					// The back-reference and the handler let a change to a question's
					// NeedToDisableIds or NeedToEnableIds reach DisableQuestion or EnableQuestion
					// on this object.
					foreach (var item in items)
					{
						item.Content = this;
						item.PropertyChanged += QuestionPropertyChanged;
					}

					// The count runs after the loop, so questions already marked Disabled in the
					// data are left out of TotalQuestions.
					RefreshTotalQuestions();
				}
			}
		}

		/// <summary>
		/// Returns true when no question reports IsAnswered; an empty list also gives true.
		/// </summary>
		public bool IsNotAnswered()
		{
			foreach (var item in items)
			{
				if (item.IsAnswered)
				{
					return false;
				}
			}

			return true;
		}

		void QuestionPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "NeedToDisableIds")
			{
				var model = sender as PatientFeedbackQuestion;
				DisableQuestion(model.NeedToDisableIds);
			}

			if (e.PropertyName == "NeedToEnableIds")
			{
				var model = sender as PatientFeedbackQuestion;
				EnableQuestion(model.NeedToEnableIds);
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int totalQuestions;

		[JsonIgnore]
		public int TotalQuestions
		{
			get { return totalQuestions; }

			private set
			{
				if (totalQuestions == value)
				{
					return;
				}

				totalQuestions = value;

				OnPropertyChanged("TitleDisplay");
				OnPropertyChanged("TotalQuestions");
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int currentQuestionIndex;

		[JsonIgnore]
		public int CurrentQuestionIndex
		{
			get { return currentQuestionIndex; }

			set
			{
				if (currentQuestionIndex == value)
				{
					return;
				}

				currentQuestionIndex = value;

				OnPropertyChanged("TitleDisplay");
				OnPropertyChanged("CurrentQuestionIndex");
			}
		}


		/// <summary>
		/// The title is computed on each read; for example, Display "Survey" with index 0 and 5
		/// enabled questions gives "Survey(1/5)".
		/// </summary>
		public string TitleDisplay
		{
			get { return string.Format("{0}({1}/{2})", Display, CurrentQuestionIndex + 1, TotalQuestions); }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool isLast;

		[JsonIgnore]
		public bool IsLast
		{
			get { return isLast; }

			private set
			{
				if (isLast == value)
				{
					return;
				}

				isLast = value;

				OnPropertyChanged("IsLast");
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool isFirst;

		[JsonIgnore]
		public bool IsFirst
		{
			get { return isFirst; }

			private set
			{
				if (isFirst == value)
				{
					return;
				}

				isFirst = value;

				OnPropertyChanged("IsFirst");
			}
		}


		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		PatientFeedbackQuestion currentQuestion;

		[JsonIgnore]
		public PatientFeedbackQuestion CurrentQuestion
		{
			get { return currentQuestion; }

			private set
			{
				if (currentQuestion == value)
				{
					return;
				}

				currentQuestion = value;

				OnPropertyChanged("CurrentQuestion");
			}
		}


		public event PropertyChangedEventHandler PropertyChanged;

		public virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		void DisableQuestion(IEnumerable<string> ids)
		{
			foreach (var id in ids)
			{
				// Only the first question with a matching id changes; ids with no match are
				// skipped.
				var question = Items.FirstOrDefault(q => q.Id == id);
				if (question != null)
					question.Disabled = true;
			}

			RefreshTotalQuestions();
		}

		void EnableQuestion(IEnumerable<string> ids)
		{
			foreach (var id in ids)
			{
				var question = Items.FirstOrDefault(q => q.Id == id);
				if (question != null)
					question.Disabled = false;
			}

			RefreshTotalQuestions();
		}

		void RefreshTotalQuestions()
		{
			var count = 0;
			// For example, five questions with two disabled give a total of 3.
			foreach (var question in Items)
			{
				if (!question.Disabled)
					count = count + 1;
			}

			TotalQuestions = count;
		}

		public PatientFeedbackQuestion GetNextQuestion()
		{
			PatientFeedbackQuestion question = null;
			// IndexOf gives the current question's list position, so the scan starts just after
			// it. If CurrentQuestion is not in the list, IndexOf gives -1 and the scan starts at
			// 0.
			var index = Items.IndexOf(CurrentQuestion) + 1;
			var found = -1;
			for (var i = index; i < Items.Count; i++)
			{
				question = Items[i];
				if (!question.Disabled)
				{
					found = i;
					break;
				}
			}

			if (index != 0)
			{
				IsFirst = false;
			}

			// The Count - 1 test looks at the position of the question found. With 4 items and
			// the question found at position 3, IsLast is set.
			if (question == null || question.Disabled || found == Items.Count - 1)
			{
				IsLast = true;
			}

			// Null when no enabled question follows. The current question and index then
			// stay as they were.
			if (question == null || question.Disabled)
			{
				return null;
			}

			// The index counts enabled questions shown, not list positions. For [A, B disabled, C]
			// with A current, C is found at position 2, but the index goes from 0 to 1, matching a
			// total of 2.
			CurrentQuestionIndex++;
			CurrentQuestion = question;

			return question;
		}

		public PatientFeedbackQuestion GetPrevQuestion()
		{
			PatientFeedbackQuestion question = null;
			// For [A, B disabled, C] with C current, the scan checks B and skips it, then reaches
			// A at position 0, sets IsFirst and stops on A.
			var index = Items.IndexOf(CurrentQuestion) - 1;
			for (var i = index; i >= 0; i--)
			{
				if (i == 0)
				{
					IsFirst = true;
				}

				question = Items[i];
				if (!question.Disabled)
				{
					break;
				}
			}

			CurrentQuestion = question;
			CurrentQuestionIndex--;
			IsLast = false;

			return question;
		}



		public void ResetAnswers()
		{
			// Choice questions lose every chosen mark and essay questions get an empty answer; any
			// other kind of question keeps its answer.
			foreach (var item in Items)
			{
				if (item.IsChoiceQuestion)
				{
					foreach (var answer in item.Items)
					{
						answer.Chosen = false;
					}
				}
				else if (item.IsEssayQuestion)
				{
					item.Answer = string.Empty;
				}
			}
		}

		public void FixWidgets()
		{
			if (Items != null)
			{
				foreach (var item in Items)
				{
					// A question with a null or empty widget falls back to "radio"; a null Items
					// list does nothing.
					if (string.IsNullOrEmpty(item.Widget))
					{
						item.Widget = "radio";
					}
				}
			}
		}

		public void CleanAnwers()
		{
			foreach (var item in Items)
			{
				if (item.IsChoiceQuestion)
				{
					// Unchosen options are removed from the list in place, so a later ResetAnswers
					// cannot bring them back.
					item.Items.RemoveAll(a => a.Chosen == false);
				}
			}
		}

	}
}
