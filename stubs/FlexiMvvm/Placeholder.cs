namespace FlexiMvvm { }
